using System;
using System.IO;

namespace WelreRel.Common
{
    public static partial class ExtensionMethods
    {
        /// <summary>
        /// Tells whether a file-system watcher can observe the file: true for local and UNC file
        /// paths, false for http, ftp and other schemes. With checkDirectoryExists the file's
        /// directory must also exist.
        /// </summary>
        public static bool IsEligableForPollByFileSystemWatcher(this Uri uri, bool checkDirectoryExists)
        {
            if (!uri.IsFile)
            {
                return false;
            }
            if (!checkDirectoryExists)
            {
                return true;
            }
            string directory = Path.GetDirectoryName(uri.LocalPath);
            return !string.IsNullOrEmpty(directory) && Directory.Exists(directory);
        }
    }
}
