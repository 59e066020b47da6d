using System;
using Ionic.Zip;

namespace CALRIVEX.Lib.ZipExpander
{
    public class ZipExpand
    {
        public int ZipfileExpand(string zipfileName, string mapFolderName)
        {
            ZipFile zip1 = null;
            try
            {
                zip1 = ZipFile.Read(zipfileName);
                // extract (and overwrite existing files in the folder)
                zip1.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                zip1.ExtractAll(mapFolderName);
                return 0;
            }
            catch (System.UnauthorizedAccessException)
            {
                // Any UnauthorizedAccessException raised while opening or extracting lands here,
                // so callers can tell permission failures apart from other errors.
                return -2;
            }
            catch (System.Exception)
            {
                // Every other failure, such as a missing or corrupt archive, maps to -1.
                return -1;
            }
            finally
            {
                // zip1 stays null if ZipFile.Read threw, so only dispose an opened archive.
                if (zip1 != null)
                {
                    zip1.Dispose();
                }
            }
        }
    }
}
