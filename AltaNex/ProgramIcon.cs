/*
 * Holds a trimmed icon path. IsValid requires an existing file whose extension equals ".ico" with
 * case-sensitive matching, so ".ICO" fails.
 */
using System;
using System.IO;

namespace AltaNex
{
    public class ProgramIcon
    {

        public readonly String IconPath;

        public ProgramIcon(string iconPath)
        {
            this.IconPath = iconPath.Trim();
        }

        public Boolean IsValid
        {
            get
            {
                FileInfo fi = new FileInfo(IconPath);
                if (fi.Exists && fi.Extension == ".ico")
                    return true;

                return false;
            }
        }
    }
}
