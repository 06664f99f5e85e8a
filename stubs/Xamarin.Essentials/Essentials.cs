// Stand-in for the phone part of Xamarin.Essentials: the served package throws
// NotImplementedInReferenceAssemblyException off the phone. Only what the app calls is here. Files
// go to the app's data folder, LocalApplicationData/ShiftingApp; the clipboard and the browser are
// not on this machine, so they show what they would hold or open.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class FileSystem
    {
        public static string CacheDirectory => Directory.CreateDirectory(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "ShiftingApp")).FullName;
    }

    /// <summary>
    /// Kept as key=value lines in preferences.txt in the data folder.
    /// </summary>
    public static class Preferences
    {
        static string FilePath => Path.Combine(FileSystem.CacheDirectory, "preferences.txt");

        static Dictionary<string, string> Read() => File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();

        public static string Get(string key, string defaultValue) => Read().TryGetValue(key, out var value) ? value : defaultValue;

        public static void Set(string key, bool value)
        {
            var all = Read();
            all[key] = value.ToString();
            File.WriteAllLines(FilePath, all.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Clipboard
    {
        static string text;

        public static Task SetTextAsync(string value)
        {
            text = value;
            Console.WriteLine("clipboard: " + text);
            return Task.CompletedTask;
        }
    }

    public enum BrowserLaunchMode { SystemPreferred, External }

    public static class Browser
    {
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Console.WriteLine("browser: " + uri);
            return Task.CompletedTask;
        }
    }

    public enum PermissionStatus { Unknown, Denied, Disabled, Granted, Restricted }

    public static class Permissions
    {
        public abstract class BasePermission { }

        public class StorageRead : BasePermission { }

        public class StorageWrite : BasePermission { }

        /// <summary>
        /// Storage is the data folder, which this machine always grants.
        /// </summary>
        public static Task<PermissionStatus> CheckStatusAsync<TPermission>() where TPermission : BasePermission, new()
            => Task.FromResult(PermissionStatus.Granted);

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
            => Task.FromResult(PermissionStatus.Granted);
    }
}
