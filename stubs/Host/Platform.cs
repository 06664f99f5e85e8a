// Stand-in for the phone's platform part: the services Xamarin.Forms asks of a platform, a
// main-thread queue that the host's loop runs, Application.Properties kept in a file in the app's
// data folder, and the phone's own IMessage and IPhotoPickerService.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

[assembly: Dependency(typeof(ShiftingApp.Host.SystemResources))]
[assembly: Dependency(typeof(ShiftingApp.Host.PropertiesFile))]
[assembly: Dependency(typeof(ShiftingApp.Host.Message))]

namespace ShiftingApp.Host
{
    /// <summary>
    /// The main thread's work: posted actions run in order when the host pumps the queue.
    /// </summary>
    public class MainThread : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        public Thread Thread { get; } = Thread.CurrentThread;

        public void Post(Action action) => queue.Add(action);

        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));

        /// <summary>
        /// Runs posted work for the given time, or, with idle set, until nothing has come for that
        /// time.
        /// </summary>
        public void Pump(int milliseconds, bool idle = false)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (true)
            {
                var left = (int)(end - DateTime.Now).TotalMilliseconds;
                if (left <= 0) return;
                if (queue.TryTake(out var action, left))
                {
                    action();
                    if (idle) end = DateTime.Now.AddMilliseconds(milliseconds);
                }
            }
        }
    }

    public class PlatformServices : IPlatformServices
    {
        readonly MainThread main;

        public PlatformServices(MainThread main) { this.main = main; }

        public bool IsInvokeRequired => Thread.CurrentThread != main.Thread;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action) => main.Post(action);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => main.Post(() =>
            {
                if (!callback()) timer.Dispose();
            }), null, interval, interval);
        }

        public Ticker CreateTicker() => new HostTicker(main);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small => 12,
            NamedSize.Large => 22,
            _ => 14
        };

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => Console.WriteLine("browser: " + uri);

        public void QuitApplication() { }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 20));

        class HostTicker : Ticker
        {
            readonly MainThread main;
            Timer timer;

            public HostTicker(MainThread main) { this.main = main; }

            protected override void EnableTimer() => timer = new Timer(_ => main.Post(() => SendSignals()), null, 16, 16);

            protected override void DisableTimer() => timer?.Dispose();
        }
    }

    public class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    /// <summary>
    /// Keeps Application.Properties (strings and booleans) as key, type and value lines in
    /// properties.txt in the app's data folder.
    /// </summary>
    public class PropertiesFile : IDeserializer
    {
        static string FilePath => Path.Combine(Xamarin.Essentials.FileSystem.CacheDirectory, "properties.txt");

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            IDictionary<string, object> properties = new Dictionary<string, object>();
            if (File.Exists(FilePath))
                foreach (var fields in File.ReadAllLines(FilePath).Select(l => l.Split('\t', 3)).Where(f => f.Length == 3))
                    properties[fields[0]] = fields[1] == "bool" ? bool.Parse(fields[2]) : fields[2];
            return Task.FromResult(properties);
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            File.WriteAllLines(FilePath, properties.Select(p => p.Key + "\t" + (p.Value is bool ? "bool" : "string") + "\t" + p.Value));
            return Task.CompletedTask;
        }
    }

    public class Message : IMessage
    {
        public void ShortAlert(string message) => Console.WriteLine("toast: " + message);
    }

    /// <summary>
    /// The phone's image library: the next typed line is an image file's path; an empty line is a
    /// cancel.
    /// </summary>
    public class PhotoPicker : IPhotoPickerService
    {
        readonly Phone phone;

        public PhotoPicker(Phone phone) { this.phone = phone; }

        public Task<Stream> GetImageStreamAsync()
        {
            Console.WriteLine("photo picker: type an image file's path (empty to cancel)");
            var answer = new TaskCompletionSource<Stream>();
            phone.Answer = line => answer.SetResult(string.IsNullOrEmpty(line) ? null : File.OpenRead(line));
            return answer.Task;
        }
    }
}
