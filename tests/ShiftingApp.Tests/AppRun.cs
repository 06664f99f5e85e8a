using System;
using System.IO;
using ShiftingApp.Host;
using Xamarin.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ShiftingApp.Tests
{
    /// <summary>
    /// The app started under the host's platform on a data folder in a temp dir: Run gives a
    /// command as the host does and returns what the host printed for it.
    /// </summary>
    public class AppRun
    {
        public static readonly string DataFolder;
        readonly StringWriter output = new StringWriter();
        Phone phone;

        static AppRun()
        {
            var home = Path.Combine(Path.GetTempPath(), "shiftingapp-tests-" + Environment.ProcessId);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            DataFolder = Path.Combine(home, "ShiftingApp");
        }

        /// <summary>
        /// Starts on an empty data folder, as a first run, or on the data an earlier run left.
        /// </summary>
        public AppRun(bool keepData = false)
        {
            if (!keepData && Directory.Exists(DataFolder)) Directory.Delete(DataFolder, true);
            Directory.CreateDirectory(DataFolder);
            DataContainer.DRs.Clear();
            CharactersPage.characterList.Clear();
            Restart();
        }

        public string Screen { get; private set; }

        public string DRsXml => File.ReadAllText(Path.Combine(DataFolder, "DRs.xml"));

        /// <summary>
        /// Starts the app again on the same data folder.
        /// </summary>
        public string Restart()
        {
            Console.SetOut(output);
            phone = new Phone();
            phone.Start();
            return Take();
        }

        public string Run(params string[] lines)
        {
            Console.SetOut(output);
            foreach (var line in lines) phone.Run(line);
            return Take();
        }

        /// <summary>
        /// Waits, a tenth of a second at a time, until this page is in front.
        /// </summary>
        public string WaitFor(string page)
        {
            var output = "";
            for (int i = 0; i < 50 && !Screen.StartsWith("== " + page + " "); i++) output += Run("wait 100");
            return output;
        }

        string Take()
        {
            var text = output.ToString();
            output.GetStringBuilder().Clear();
            Screen = text.Substring(text.LastIndexOf("== ") < 0 ? 0 : text.LastIndexOf("== "));
            return text;
        }

        /// <summary>
        /// A first run that gives a name and no password: the app is then at home.
        /// </summary>
        public static AppRun AtHome()
        {
            var app = new AppRun();
            app.WaitFor("CreateUsername");
            app.Run("type 1 Alice", "tap Continue", "tap Create without password");
            return app;
        }

        /// <summary>
        /// Adds a DR through AddDR from home.
        /// </summary>
        public AppRun WithDR(string name)
        {
            Run("tap +", "type 1 " + name, "tap Acceptance Letter", "type 2 The " + name, "tap Slytherin_icon_light.png", "tap Create");
            return this;
        }
    }
}
