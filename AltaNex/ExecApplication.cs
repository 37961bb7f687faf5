/*
 * Wraps an executable path with surrounding spaces trimmed. IsValid only checks that a file exists
 * at that path.
 */
using System;
using System.IO;

namespace AltaNex
{
    public class ExecApplication
    {
        public readonly String Path;

        public ExecApplication(String appPath)
        {
            this.Path = appPath.Trim();
        }

        public Boolean IsValid
        {
            get
            {
                FileInfo fi = new FileInfo(Path);
                if (fi.Exists)
                    return true;

                return false;
            }
        }
    }
}
