/*
 * Checks the rules the jobs rest on by calling app classes directly: the Save round trip through
 * DRs.xml, DataContainer lookups, DR's icon and animation conversions, the home greeting and the
 * User flags. Most tests first build and discard an AppRun before touching app state. Save calls
 * are not awaited, and loaded results are read through Result.
 */
using System.Linq;
using ShiftingApp.Views;
using Xunit;

namespace ShiftingApp.Tests
{
    /// <summary>
    /// The rules the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void SavedDRIsWrittenToDRsXmlAndLoadedBack()
        {
            new AppRun();
            var dr = new DR("Hogwarts", DR.Animation.MysticFalls, "Hogwarts DR", DR.Icon.Snake) { Script = "I am a witch." };
            Save.SaveDRAsync(dr);

            // Single needs exactly one DR to be loaded, so the run must start with none saved.
            var loaded = Save.LoadDRs().Result.Single();
            Assert.Equal(("Hogwarts", "Hogwarts DR", DR.Animation.MysticFalls, DR.Icon.Snake, "I am a witch."),
                (loaded.Name, loaded.DisplayedName, loaded.SelectedAnimation, loaded.DisplayedIcon, loaded.Script));
        }

        [Fact]
        public void SaveKeepsTheNewestCopyOfANameAndDropsDeletedDRs()
        {
            new AppRun();
            Save.SaveDRAsync(new DR("Hogwarts", DR.Animation.MysticFalls, "old", DR.Icon.Snake));
            Save.SaveDRAsync(new DR("Narnia", DR.Animation.ThorsHammer, "Narnia", DR.Icon.Hammer));
            // Saving Hogwarts again replaces the old copy but keeps its place ahead of Narnia,
            // giving new, Narnia.
            Save.SaveDRAsync(new DR("Hogwarts", DR.Animation.MysticFalls, "new", DR.Icon.Snake));
            Assert.Equal(new[] { "new", "Narnia" }, Save.LoadDRs().Result.Select(d => d.DisplayedName));

            // A DR saved with deleted set no longer comes back from LoadDRs.
            Save.SaveDRAsync(new DR("Narnia", DR.Animation.ThorsHammer, "Narnia", DR.Icon.Hammer) { deleted = true });
            Assert.Equal(new[] { "Hogwarts" }, Save.LoadDRs().Result.Select(d => d.Name));
        }

        [Fact]
        public void GetDRByNameGivesAnErrorDRForANameItLacks()
        {
            AppRun.AtHome().WithDR("Hogwarts");
            Assert.Equal("The Hogwarts", DataContainer.GetDRByName("Hogwarts").DisplayedName);
            // A name that is not present gives a DR named Error, not null or an exception.
            Assert.Equal("Error", DataContainer.GetDRByName("Narnia").Name);
        }

        [Fact]
        public void IconAndAnimationConversionsFallBackToTheShiftingSymbol()
        {
            // An icon value outside the named ones, here 9, maps to the Shifting icon.
            Assert.Equal(new[] { "Slytherin_icon", "Jedi_icon", "ThorsHammer_icon", "Shifting_icon", "Shifting_icon" },
                new[] { DR.Icon.Snake, DR.Icon.Wings, DR.Icon.Hammer, DR.Icon.ShiftingSymbol, (DR.Icon)9 }.Select(DR.GetImagePathToIcon));
            // Text must match an icon name exactly, so lowercase snake and null both fall back.
            Assert.Equal(new[] { DR.Icon.Snake, DR.Icon.Wings, DR.Icon.Hammer, DR.Icon.ShiftingSymbol, DR.Icon.ShiftingSymbol, DR.Icon.ShiftingSymbol },
                new[] { "Snake", "Wings", "Hammer", "ShiftingSymbol", "snake", null }.Select(DR.GetIconToText));
            // MillenniumFalcon differs from MilleniumFalcon by one letter, so it falls back to
            // ShiftingSymbol.
            Assert.Equal(new[] { DR.Animation.AcceptanceLetter, DR.Animation.MilleniumFalcon, DR.Animation.MysticFalls, DR.Animation.ShiftingSymbol, DR.Animation.ThorsHammer, DR.Animation.ShiftingSymbol },
                new[] { "AcceptanceLetter", "MilleniumFalcon", "MysticFalls", "ShiftingSymbol", "ThorsHammer", "MillenniumFalcon" }.Select(DR.GetAnimationToText));
        }

        [Fact]
        public void TheGreetingFollowsThePartOfTheDay()
        {
            new AppRun();
            var home = new AboutPage();
            // Hours are checked at each edge: 0 to 4 Evening, 5 to 11 Morning, 12 to 16 Afternoon,
            // 17 to 23 Evening.
            Assert.Equal(new[] { "Evening", "Evening", "Morning", "Morning", "Afternoon", "Afternoon", "Evening", "Evening" },
                new[] { 0, 4, 5, 11, 12, 16, 17, 23 }.Select(home.Greetings));
        }

        [Fact]
        public void UserRulesForFirstRunNameAndPassword()
        {
            new AppRun();
            Assert.False(User.HasUsername());
            Assert.True(User.IsFirstTimeLogin());
            Assert.False(User.HasPassword());
            Assert.False(User.HasHint());

            // HasHint stays false because no hint is set, and FirstTimeLogin has to be cleared
            // directly.
            User.Name = "Alice";
            User.Password = "pw";
            User.FirstTimeLogin = false;
            Assert.True(User.HasUsername());
            Assert.True(User.HasPassword());
            Assert.False(User.HasHint());
            Assert.False(User.IsFirstTimeLogin());
        }
    }
}
