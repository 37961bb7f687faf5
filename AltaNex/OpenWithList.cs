/*
 * Converts full application paths into bare file names, keeping their order and duplicates. For
 * example, C:\Tools\app.exe becomes app.exe.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AltaNex
{
    public class OpenWithList
    {

        public readonly String[] List;

        public OpenWithList(String[] openWithPaths)
        {           
            List<String> applications = new List<String>();
            FileInfo fileInfo;
            foreach (string appPath in openWithPaths)
            {
                fileInfo = new FileInfo(appPath);
                applications.Add(fileInfo.Name);
            }  
            
            this.List = applications.ToArray();
        }
    }
}
