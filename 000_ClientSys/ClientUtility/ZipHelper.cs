using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace ClientUtility
{
    /// <summary>Unzips a downloaded package into a folder.</summary>
    public static class ZipHelper
    {
        /// <summary>Extracts zipFile into targetDir; error is "" or what went wrong.</summary>
        public static void UnZipFile(string zipFile, string targetDir, out string error)
        {
            error = "";
            try
            {
                new FastZip().ExtractZip(zipFile, targetDir, null);
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
        }
    }

    /// <summary>Zips the files of a folder, and unzips a file beside itself.</summary>
    public static class FileZipManage
    {
        /// <summary>Zips every file of folder (the zip itself excepted) into zipFile.</summary>
        public static void CreateZipFile(string folder, string zipFile)
        {
            string temp = Path.GetTempFileName();
            new FastZip().CreateZip(temp, folder, false, null);
            File.Copy(temp, zipFile, true);
            File.Delete(temp);
        }

        /// <summary>Extracts zipFile into the folder it stands in.</summary>
        public static void UnZipFile(string zipFile)
        {
            new FastZip().ExtractZip(zipFile, Path.GetDirectoryName(Path.GetFullPath(zipFile)), null);
        }
    }
}
