// Stand-in for PCLStorage, which is not served: a small working replacement over System.IO with
// only the members the app calls. LocalStorage is the app's data folder,
// LocalApplicationData/ShiftingApp. A name is joined to its folder with Path.Combine, so an
// absolute name is used as it is.
using System;
using System.IO;
using System.Threading.Tasks;

namespace PCLStorage
{
    public enum ExistenceCheckResult { NotFound, FileExists, FolderExists }

    public enum CreationCollisionOption { ReplaceExisting, OpenIfExists }

    public enum FileAccess { Read, ReadAndWrite }

    public interface IFolder
    {
        Task<ExistenceCheckResult> CheckExistsAsync(string name);
        Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option);
        Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option);
        Task<IFile> GetFileAsync(string name);
    }

    public interface IFile
    {
        Task WriteAllTextAsync(string contents);
        Task<string> ReadAllTextAsync();
        Task DeleteAsync();
        Task<Stream> OpenAsync(FileAccess fileAccess);
    }

    public interface IFileSystem
    {
        IFolder LocalStorage { get; }
    }

    public static class FileSystem
    {
        public static IFileSystem Current { get; } = new LocalFileSystem();

        class LocalFileSystem : IFileSystem
        {
            public IFolder LocalStorage => new Folder(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "ShiftingApp"));
        }
    }

    class Folder : IFolder
    {
        readonly string path;

        public Folder(string path)
        {
            this.path = path;
            Directory.CreateDirectory(path);
        }

        public Task<ExistenceCheckResult> CheckExistsAsync(string name)
        {
            var full = Path.Combine(path, name);
            if (File.Exists(full)) return Task.FromResult(ExistenceCheckResult.FileExists);
            if (Directory.Exists(full)) return Task.FromResult(ExistenceCheckResult.FolderExists);
            return Task.FromResult(ExistenceCheckResult.NotFound);
        }

        public Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option)
        {
            var full = Path.Combine(path, desiredName);
            if (Directory.Exists(full) && option == CreationCollisionOption.ReplaceExisting) Directory.Delete(full, true);
            return Task.FromResult<IFolder>(new Folder(full));
        }

        public Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option)
        {
            var full = Path.Combine(path, desiredName);
            if (!File.Exists(full) || option == CreationCollisionOption.ReplaceExisting) File.WriteAllBytes(full, new byte[0]);
            return Task.FromResult<IFile>(new LocalFile(full));
        }

        public Task<IFile> GetFileAsync(string name)
        {
            var full = Path.Combine(path, name);
            if (!File.Exists(full)) throw new FileNotFoundException("File not found", full);
            return Task.FromResult<IFile>(new LocalFile(full));
        }
    }

    class LocalFile : IFile
    {
        readonly string path;

        public LocalFile(string path) { this.path = path; }

        public Task WriteAllTextAsync(string contents) => File.WriteAllTextAsync(path, contents);

        public Task<string> ReadAllTextAsync() => File.ReadAllTextAsync(path);

        public Task DeleteAsync()
        {
            File.Delete(path);
            return Task.CompletedTask;
        }

        /// <summary>
        /// The fileAccess argument is ignored in this stub, which always opens the file for reading
        /// and writing; PCLStorage opens a read-only stream when FileAccess.Read is asked for.
        /// </summary>
        public Task<Stream> OpenAsync(FileAccess fileAccess) => Task.FromResult<Stream>(new FileStream(path, FileMode.Open, System.IO.FileAccess.ReadWrite));
    }
}
