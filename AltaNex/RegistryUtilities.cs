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
            //Open the sourceKey we are copying from
            using (RegistryKey sourceKey = parentKey.OpenSubKey(keyNameToCopy, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl))
            {
                // A missing source creates nothing.
                if (sourceKey == null)
                    return false;

                //Create new key
                using (RegistryKey destinationKey = parentKey.CreateSubKey(newKeyName, RegistryKeyPermissionCheck.ReadWriteSubTree))
                    // If a key with the new name already exists, values with matching names are
                    // overwritten and the others are kept.
                    RecurseCopyKey(sourceKey, destinationKey);
            }

            return true;
        }

        private void RecurseCopyKey(RegistryKey sourceKey, RegistryKey destinationKey)
        {
            //copy all the values
            foreach (String valueName in sourceKey.GetValueNames())
            {
                object objValue = sourceKey.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                // The kind is read separately so SetValue writes the same registry type, such as
                // ExpandString or DWord, instead of one inferred from the object; an ExpandString
                // is read unexpanded.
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
                using (RegistryKey sourceSubKey = sourceKey.OpenSubKey(sourceSubKeyName, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl))
                using (RegistryKey destSubKey = destinationKey.CreateSubKey(sourceSubKeyName, RegistryKeyPermissionCheck.ReadWriteSubTree))
                    RecurseCopyKey(sourceSubKey, destSubKey);
            }
        }
                
    }
}
