/*
 * Extension methods on file names and byte arrays that check, create, read, write and delete files
 * and folders through PCLStorage. Each method uses the given folder, or the app's local storage
 * folder when none is passed. Creation always replaces an existing item of the same name, so text
 * writes and image saves discard earlier contents. Text reads and deletes check for the file first
 * and return empty text or false when it is missing.
 */
using PCLStorage;
using System;
using System.Threading.Tasks;

namespace ShiftingApp
{
    public static class FileManagerClass
    {
        /***** file *****/
        public static async Task<bool> DoesFileExistAsync(this string fileName, IFolder rootFolder = null)
        {
            // Only a file counts, so a folder with this name gives false.
            if(await (rootFolder??FileSystem.Current.LocalStorage).CheckExistsAsync(fileName) == ExistenceCheckResult.FileExists)
            {
                return true;
            }
            return false;
            
        }

        public static async Task<bool> IsFolderExistAsync(this string folderName, IFolder rootFolder = null)
        {
            // Only a folder counts, so a file with this name gives false.
            if (await (rootFolder ?? FileSystem.Current.LocalStorage).CheckExistsAsync(folderName) == ExistenceCheckResult.FolderExists)
            {
                return true;
            }
            return false;
        }
        public static async Task<IFolder> CreateFolder(this string folderName, IFolder rootFolder=null)
        {
            // ReplaceExisting replaces an existing folder of this name rather than opening it.
            return await (rootFolder ?? FileSystem.Current.LocalStorage).CreateFolderAsync(folderName,CreationCollisionOption.ReplaceExisting);

        }

        public static async Task<IFile> CreateFile(this string filename, IFolder rootFolder = null)
        {
            return await (rootFolder ?? FileSystem.Current.LocalStorage).CreateFileAsync(filename, CreationCollisionOption.ReplaceExisting);
        }
        public static async Task<bool> OverwriteTextAllAsync(this string filename, string content="", IFolder rootFolder = null)
        {
            // CreateFile replaces any existing file, so the new content is never appended, and the
            // default empty content leaves an empty file.
            await (await CreateFile(filename, rootFolder)).WriteAllTextAsync(content);
            // Failures surface as exceptions, so the result is true whenever the method returns.
            return true;
        }

        public static async Task<string> ReadAllTextAsync(this string fileName, IFolder rootFolder = null)
        {
            string content = "";
            IFolder folder = rootFolder ?? FileSystem.Current.LocalStorage;
            // A missing file yields "", the same result as an existing empty file.
            if (await fileName.DoesFileExistAsync(folder))
            {
                content = await (await folder.GetFileAsync(fileName)).ReadAllTextAsync();
            }

            return content;
        }

        public static async Task<bool> DeleteFile(this string fileName, IFolder rootFolder = null)
        {
            var folder = rootFolder ?? FileSystem.Current.LocalStorage;
            // Gives false when there is no file to delete.
            if(await fileName.DoesFileExistAsync(folder))
            {
                await (await folder.GetFileAsync(fileName)).DeleteAsync();
                return true;
            }           
            return false;
        }
        public static async Task SaveImage(this byte[] image, string fileName, IFolder rootFolder=null)
        {

            using (var file = await (await (rootFolder ?? FileSystem.Current.LocalStorage).CreateFileAsync(fileName,CreationCollisionOption.ReplaceExisting)).OpenAsync(PCLStorage.FileAccess.ReadAndWrite))
            {
                // The whole array is written in one call, and the using block disposes the stream.
                file.Write(image, 0, image.Length);
            }
        }
        public static async Task<byte[]> LoadImage(this byte[] image, string fileName, IFolder rootFolder = null)
        {
            using (var file = await (await (rootFolder ?? FileSystem.Current.LocalStorage).GetFileAsync(fileName)).OpenAsync(PCLStorage.FileAccess.ReadAndWrite))
            {

                // The stream length sizes the buffer, and one Read call fills it from the start.
                var fileLength = file.Length;

                byte[] bytes = new byte[fileLength];

                file.Read(bytes, 0, (int)fileLength);

                return bytes;
            }
        }

    }
}
