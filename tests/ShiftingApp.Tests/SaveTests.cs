using System.Linq;
using System.Threading;
using Xunit;

namespace ShiftingApp.Tests
{
    public class SaveTests
    {
        [Fact]
        public void SavedDRIsWrittenToDRsXmlAndLoadedBack()
        {
            new AppRun();
            var dr = new DR("Hogwarts", DR.Animation.MysticFalls, "Hogwarts DR", DR.Icon.Snake);
            dr.Script = "I am a witch.";
            Save.SaveDRAsync(dr);
            Thread.Sleep(300);

            var loaded = Save.LoadDRs().Result.Single();
            Assert.Equal(("Hogwarts", "Hogwarts DR", DR.Animation.MysticFalls, DR.Icon.Snake, "I am a witch."),
                (loaded.Name, loaded.DisplayedName, loaded.SelectedAnimation, loaded.DisplayedIcon, loaded.Script));
        }
    }
}
