/*
 * Checks small helpers: two path wrappers valid only when the named file exists, a list that keeps
 * just the file name of each program path in the given order, and renaming a registry key under
 * the current user with its values and subkeys.
 */
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace AltaNex.Tests
{
    public class HelpersTests
    {
        [Fact]
        public void ExecApplicationIsValidOnlyForAnExistingFile()
        {
            string file = Path.GetTempFileName();
            // Spaces around the path are ignored, while a directory, even an existing one, is not
            // valid.
            Assert.True(new ExecApplication("  " + file + " ").IsValid);
            Assert.False(new ExecApplication(Path.GetTempPath()).IsValid);
            Assert.False(new ExecApplication(file + ".missing").IsValid);
        }

        [Fact]
        public void ProgramIconIsValidOnlyForAnExistingIcoFile()
        {
            string icon = Path.ChangeExtension(Path.GetTempFileName(), ".ico");
            File.WriteAllText(icon, "");
            string upper = Path.ChangeExtension(icon, ".ICO");
            File.WriteAllText(upper, "");
            Assert.True(new ProgramIcon(icon).IsValid);
            // Both files exist, so the .ICO one fails only on its extension: the check is
            // case-sensitive.
            Assert.False(new ProgramIcon(upper).IsValid);
            Assert.False(new ProgramIcon(icon + ".missing.ico").IsValid);
        }

        [Fact]
        public void OpenWithListKeepsFileNamesInOrder()
        {
            var list = new OpenWithList(new[] { "/opt/b/x.exe", "y.exe", "/usr/x.exe" });
            // Only the file name of each entry is kept, with duplicates and order unchanged.
            Assert.Equal(new[] { "x.exe", "y.exe", "x.exe" }, list.List);
        }

        [Fact]
        public void RenameSubKeyMovesValuesAndSubKeys()
        {
            RegistryKey parent = Registry.CurrentUser.CreateSubKey("AltaNexTests");
            // Leftovers from an earlier run are removed first; false stops DeleteSubKeyTree from
            // throwing when the key is absent.
            parent.DeleteSubKeyTree("from", false);
            parent.DeleteSubKeyTree("to", false);
            RegistryKey from = parent.CreateSubKey("from");
            from.SetValue("n", 7, RegistryValueKind.DWord);
            from.SetValue("path", "%HOME%/x", RegistryValueKind.ExpandString);
            from.CreateSubKey("child").SetValue("s", "text");

            // The rename must copy the DWord with its kind, the ExpandString value, the child key,
            // and then remove the old key.
            Assert.True(new RegistryUtilities().RenameSubKey(parent, "from", "to"));

            Assert.Null(parent.OpenSubKey("from"));
            RegistryKey to = parent.OpenSubKey("to");
            Assert.Equal(7, to.GetValue("n"));
            Assert.Equal(RegistryValueKind.DWord, to.GetValueKind("n"));
            // DoNotExpandEnvironmentNames reads the stored text without expanding %HOME%, so the
            // comparison holds whatever the environment is.
            Assert.Equal("%HOME%/x", to.GetValue("path", null, RegistryValueOptions.DoNotExpandEnvironmentNames));
            Assert.Equal("text", to.OpenSubKey("child").GetValue("s"));
        }
    }
}
