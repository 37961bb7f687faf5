using Microsoft.Win32;
using System;
using System.Security.AccessControl;

namespace AltaNex
{
    class RegistryUtilities
    {
        /// <summary>
        /// Renames subkey of given parentKey.
        /// </summary>
        public bool RenameSubKey(RegistryKey parentKey, string subKeyName, string newSubKeyName)
        {   
            // The copy runs before the delete, so if CopyKey throws, the original key is never
            // removed.
            CopyKey(parentKey, subKeyName, newSubKeyName);   
            parentKey.DeleteSubKeyTree(subKeyName);   
            return true; 
        }

        /// <summary>
        /// Recursively copies all subkeys and values. This requires an elevated security context to succeed.
        /// </summary>
        public bool CopyKey(RegistryKey parentKey, string keyNameToCopy, string newKeyName)
        {
            //Create new key
            RegistryKey destinationKey = parentKey.CreateSubKey(newKeyName, RegistryKeyPermissionCheck.ReadWriteSubTree);

            //Open the sourceKey we are copying from
            RegistryKey sourceKey = parentKey.OpenSubKey(keyNameToCopy, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);

            // The destination is created or opened before the source is read. If a key with the
            // new name already exists, values with matching names are overwritten and the others
            // are kept.
            RecurseCopyKey(sourceKey, destinationKey);  

            return true;
        }

        private void RecurseCopyKey(RegistryKey sourceKey, RegistryKey destinationKey)
        {
            //copy all the values
            foreach (String valueName in sourceKey.GetValueNames())
            {
                object objValue = sourceKey.GetValue(valueName);
                // The kind is read separately so SetValue writes the same registry type, such as
                // ExpandString or DWord, instead of one inferred from the object.
                RegistryValueKind valKind = sourceKey.GetValueKind(valueName);
                destinationKey.SetValue(valueName, objValue, valKind);
            }

            //For Each subKey 
            //Create a new subKey on destinationKey 
            //Put the subKey values into the new destinationSubKey
            //Call myself 
            foreach (String sourceSubKeyName in sourceKey.GetSubKeyNames())
            {
                // Each child is opened under the source and created with the same name under the
                // destination, so the tree is mirrored depth first.
                RegistryKey sourceSubKey = sourceKey.OpenSubKey(sourceSubKeyName, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
                RegistryKey destSubKey = destinationKey.CreateSubKey(sourceSubKeyName, RegistryKeyPermissionCheck.ReadWriteSubTree);
                RecurseCopyKey(sourceSubKey, destSubKey);
            }
        }
                
    }
}
