/*
 * Stores DR records as one XML list in the app's cache directory. SaveDRAsync merges a new DR with
 * the stored ones, while SaveExistingDRsAsync writes a list it is given. Both saves keep one DR
 * per Name, drop deleted ones, delete the file and then write it again through SerializeDR.
 * LoadDRs reads the file through DeserializeDRs, leaves out deleted DRs and keeps the result in
 * the shared DataContainer.DRs.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO.Compression;
using Xamarin.Essentials;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Methods : ContentPage
    {

    }

    public static class Save
    {
        static string documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
        static string filename = Path.Combine(FileSystem.CacheDirectory, "DRs.xml");

        /// <summary>
        /// Because this is async void, callers cannot await it, and a failed load is reported only
        /// through the short alert.
        /// </summary>
        public static async void SaveDRAsync(DR newlyCreatedDR)
        {
            List<DR> existingDRs = new List<DR>();
            new FileStream(filename, FileMode.OpenOrCreate).Dispose();
            // The new DR goes in ahead of the loaded ones, so the grouping below keeps it over a
            // stored DR with the same Name. For example, new "A" plus stored "A" and "B" gives the
            // new "A" and the stored "B".
            existingDRs.Add(newlyCreatedDR);
            try
            {
                existingDRs.AddRange(await LoadDRs());
            }
            catch (Exception)
            {
                // An unreadable file is kept as it is rather than rewritten with this DR alone.
                DependencyService.Get<IMessage>().ShortAlert("Could not save DR!");
                return;
            }
            // Deleted DRs are filtered out after one DR is picked per Name. If the first DR for a
            // name is deleted, that name is dropped even when a later copy is not.
            existingDRs = existingDRs.GroupBy(x => x.Name)
                        .Select(y => y.First())
                        .Where(z => z.deleted == false)
                        .ToList();
            // SerializeDR opens the file with OpenOrCreate, which does not truncate it. Deleting
            // the file first stops a shorter list from leaving old bytes after its end.
            await FileManagerClass.DeleteFile(filename);
            SerializeDR(existingDRs);
        }

        public static async Task SaveExistingDRsAsync(List<DR> existingDRs)
        {
            new FileStream(filename, FileMode.OpenOrCreate).Dispose();
            existingDRs = existingDRs.GroupBy(x => x.Name)
                       .Select(y => y.First())
                       .Where(z => z.deleted == false)
                       .ToList();
            await FileManagerClass.DeleteFile(filename);
            SerializeDR(existingDRs);
        }

        /// <summary>
        /// Asks only for the storage permissions that are not already granted, and does not return
        /// the result of either request.
        /// </summary>
        public static async void CheckAndAskForPermissions()
        {
            var permissionStatusWrite = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
            var permissionStatusRead = await Permissions.CheckStatusAsync<Permissions.StorageRead>();

            if (permissionStatusWrite != PermissionStatus.Granted)
            {
                await Permissions.RequestAsync<Permissions.StorageWrite>();
            }

            if (permissionStatusRead != PermissionStatus.Granted)
            {
                await Permissions.RequestAsync<Permissions.StorageRead>();
            }
        }

        static void SerializeDR(List<DR> drs)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<DR>));
                Stream writer = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
                serializer.Serialize(writer, drs);
                writer.Close();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                // The error is rethrown so that the caller learns the save failed.
                throw ex;
            }
        }

        static List<DR> DeserializeDRs()
        {
            List<DR> drs = new List<DR>();

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<DR>));
                using Stream reader = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Write);
                // The empty file that the first save creates holds no DRs yet.
                if (reader.Length == 0) return drs;
                drs = (List<DR>)serializer.Deserialize(reader);
                reader.Close();
                return drs.Where(x => x.deleted == false).ToList();
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                System.Console.WriteLine();
                throw;
            }
        }

        public static async Task<List<DR>> LoadDRs()
        {
            List<DR> drs = new List<DR>();

            // When the file is missing, this returns an empty list and leaves DataContainer.DRs
            // unchanged.
            if (!await FileManagerClass.DoesFileExistAsync(filename)) return drs;

            // The caller gets the same list instance that is stored in DataContainer.DRs.
            DataContainer.DRs = DeserializeDRs();
            return DataContainer.DRs;

        }
    }
}
