/*
 * Drives the whole app through AppRun scripts, one test per user job. Each test starts a run,
 * either fresh or at home through AtHome and WithDR, and sends text commands such as "tap X",
 * "type N text", "doubletap X", "toggle N", "back" and "flyout" through Run. It then checks
 * Screen, the current page as text headed by "== PageName"; the string Run returns, which collects
 * toast, alert, browser and clipboard lines; or DRsXml, the saved DR file. Restart followed by
 * WaitFor checks what outlives a relaunch.
 */
using System.IO;
using System.Linq;
using MarcTron.Plugin;
using Xunit;

namespace ShiftingApp.Tests
{
    /// <summary>
    /// One test a job of shared/JOBS.md, driven as the host drives the app.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// A fresh run shows LoginPage first and reaches CreateUsername only after waiting. Tapping
        /// Continue with the name untouched is refused instead of moving on.
        /// </summary>
        [Fact]
        public void Job01_FirstRunShowsTheSplashThenTheNameScreen()
        {
            var app = new AppRun();
            Assert.StartsWith("== LoginPage", app.Screen);

            app.WaitFor("CreateUsername");
            Assert.StartsWith("== CreateUsername", app.Screen);
            Assert.Contains("What is your name?", app.Screen);

            app.Run("tap Continue");
            Assert.Contains("Invalid Username", app.Screen);
        }

        [Fact]
        public void Job02_APasswordMismatchIsRefusedAndContinuingWithoutOneGoesHome()
        {
            var app = new AppRun();
            app.WaitFor("CreateUsername");
            app.Run("type 1 Alice", "tap Continue");
            Assert.StartsWith("== CreatePassword", app.Screen);

            // The two fields differ ("secret" against "secrte"), so Set password is refused.
            app.Run("type 1 secret", "type 2 secrte", "tap Set password");
            Assert.Contains("Passwords do not match", app.Screen);

            // The name screen comes back after the restart, so a first run that ended on the
            // mismatch must not count as finished.
            app.Restart();
            app.WaitFor("CreateUsername");
            // Typing x into field 1 and then typing nothing empties it again. With no password the
            // button offers Continue without password, which goes straight home.
            app.Run("type 1 Alice", "tap Continue", "type 1 x", "type 1");
            Assert.Contains("Continue without password", app.Screen);
            app.Run("tap Continue without password");
            Assert.StartsWith("== AboutPage", app.Screen);
        }

        [Fact]
        public void Job03_ARestartAsksForThePasswordAndShowsTheHintAfterRepeatedFailures()
        {
            var app = new AppRun();
            app.WaitFor("CreateUsername");
            // Field 3 takes the hint "my pet", which the later Hint:my pet line must echo.
            app.Run("type 1 Alice", "tap Continue", "type 1 pw", "type 2 pw", "type 3 my pet", "tap Set password");
            app.Restart();
            app.WaitFor("InputPassword");
            Assert.StartsWith("== InputPassword", app.Screen);

            // After one failure the hint is still held back.
            app.Run("type 1 wrong", "tap Login");
            Assert.Contains("Wrong password", app.Screen);
            Assert.DoesNotContain("Hint:", app.Screen);

            // Three more taps make four failed logins in all, and at that count the hint is shown.
            app.Run("tap Login", "tap Login", "tap Login");
            Assert.Contains("Hint:my pet", app.Screen);

            // Fifty-one double taps on the Password: label must still leave the app on
            // InputPassword.
            app.Run(Enumerable.Repeat("doubletap Password:", 51).ToArray());
            Assert.StartsWith("== InputPassword", app.Screen);

            app.Run("type 1 pw", "tap Login");
            Assert.StartsWith("== AboutPage", app.Screen);
        }

        [Fact]
        public void Job04_HomeGreetsTheUserAndListsTheSavedDRsAfterARestartWithoutPassword()
        {
            // The wait is for AboutPage directly, so the restart must bring back the user and the
            // DR with no password page in between.
            var app = AppRun.AtHome().WithDR("Hogwarts");
            app.Restart();
            app.WaitFor("AboutPage");

            Assert.StartsWith("== AboutPage", app.Screen);
            // Requires the greeting, the name, a 12-hour time as hh:mm with AM or PM, the weekday,
            // "the", month and day, and then the DR list, one name a line.
            Assert.Matches(@"Good (Morning|Afternoon|Evening)\n\s*Alice\n\s*it's currently \d\d:\d\d [AP]M, \w+day the \w+ \d+\n\s*Hogwarts\n", app.Screen);
        }

        [Fact]
        public void Job05_AddDRAlertsEachMissingFieldSavesTheDRAndRefusesATakenName()
        {
            var app = AppRun.AtHome();
            // Create with nothing filled in gives one toast per missing field, in this fixed
            // order: animation, icon, name, display name.
            var output = app.Run("tap +", "tap Create");
            Assert.Contains("toast: No animation is selected\ntoast: No icon is selected\ntoast: Name invalid\ntoast: Display name invalid\n", output);

            // "#2" picks the second item labelled ThorsHammer_icon_light.png, which must be saved
            // as the Hammer icon.
            app.Run("type 1 Hogwarts", "tap Mystic Falls", "type 2 Witch life", "tap ThorsHammer_icon_light.png #2", "tap Create");
            Assert.StartsWith("== AboutPage", app.Screen);
            Assert.Contains("Hogwarts", app.Screen);
            Assert.Contains("<DR Name=\"Hogwarts\" DisplayedName=\"Witch life\" SelectedAnimation=\"MysticFalls\" DisplayedIcon=\"Hammer\"", app.DRsXml);

            // Every other field is valid, so the only refusal is the taken name.
            output = app.Run("tap +", "type 1 Hogwarts", "tap Mystic Falls", "type 2 Other", "tap Jedi_icon_light.png", "tap Create");
            Assert.Contains("toast: A DR with this name already exists", output);

            app.Run("tap Back_icon_light.png");
            Assert.StartsWith("== AboutPage", app.Screen);

            // DRs.xml is overwritten with cut-off XML. After the restart, saving fails with a
            // toast, and the broken file must be left exactly as written.
            File.WriteAllText(Path.Combine(AppRun.DataFolder, "DRs.xml"), "<ArrayOfDR><DR Name=\"Narnia\"");
            app.Restart();
            app.WaitFor("AboutPage");
            Assert.Contains("toast: Could not save DR!", app.Run("tap +", "type 1 Asgard", "tap Mystic Falls", "type 2 Thor life", "tap Jedi_icon_light.png", "tap Create"));
            Assert.Equal("<ArrayOfDR><DR Name=\"Narnia\"", app.DRsXml);
        }

        [Fact]
        public void Job06_ADRPageShowsTheDRAndItsComingSoonTiles()
        {
            // WithDR gives the DR the snake icon and the displayed name "The Hogwarts", both shown
            // on the page.
            var app = AppRun.AtHome().WithDR("Hogwarts");
            app.Run("tap Hogwarts");
            Assert.StartsWith("== DRPage", app.Screen);
            Assert.Matches(@"Slytherin_icon_light.png\n\s*Hogwarts\n\s*The Hogwarts\n", app.Screen);

            // Splitting on the toast text gives one more piece than there are toasts: six tiles
            // give seven pieces.
            var output = app.Run("tap Characters", "tap Relations", "tap Rooms", "tap Appearance", "tap Closet", "tap Subliminals");
            Assert.Equal(6, output.Split("toast: Coming soon!").Length - 1);

            app.Run("tap Home_icon_light.png");
            Assert.StartsWith("== AboutPage", app.Screen);
        }

        [Fact]
        public void Job07_ADRDeletedAfterItWasSavedStaysDeleted()
        {
            var app = AppRun.AtHome().WithDR("Hogwarts").WithDR("Narnia");
            // The page is opened, left and reopened before deleting, so the delete acts on a page
            // already visited once.
            app.Run("tap Hogwarts", "back", "tap Hogwarts");
            // The alert line carries its title, text and both buttons. Answering No keeps the DR
            // page open.
            var output = app.Run("tap delete", "No");
            Assert.Contains("alert: Delete DR: Are you sure you want to delete this DR? [Yes] [No]", output);
            Assert.StartsWith("== DRPage", app.Screen);

            // Yes drops Hogwarts from the list and the file but leaves Narnia.
            app.Run("tap delete", "Yes");
            Assert.StartsWith("== AboutPage", app.Screen);
            Assert.DoesNotContain("Hogwarts", app.Screen);
            Assert.DoesNotContain("Hogwarts", app.DRsXml);
            Assert.Contains("Narnia", app.DRsXml);

            app.Restart();
            app.WaitFor("AboutPage");
            Assert.DoesNotContain("Hogwarts", app.Screen);
            Assert.Contains("Narnia", app.Screen);
        }

        [Fact]
        public void Job08_TheScriptIsSavedOnLeavingAndShownAfterARestart()
        {
            var app = AppRun.AtHome().WithDR("Hogwarts");
            // The script typed into field 1 is expected in DRsXml once the page is left with back.
            app.Run("tap Hogwarts", "tap Script", "type 1 I live in the castle", "back");
            Assert.Contains("Script=\"I live in the castle\"", app.DRsXml);

            app.Restart();
            app.WaitFor("AboutPage");
            app.Run("tap Hogwarts", "tap Script");
            Assert.Contains("[1] I live in the castle", app.Screen);
        }

        [Fact]
        public void Job09_ADiaryNeedsANameAndItsTextIsSavedOnLeaving()
        {
            var app = AppRun.AtHome().WithDR("Hogwarts");
            // A diary with an empty name is refused.
            app.Run("tap Hogwarts", "tap Diary", "tap +", "tap Create");
            Assert.Contains("Invalid name", app.Screen);

            app.Run("type 1 Day one", "tap Create");
            Assert.Contains("Day one", app.Screen);

            // The entry's text is saved on leaving, as a Text element right after its Title at the
            // indent the pattern names.
            app.Run("tap Day one", "type 1 A great day", "back");
            Assert.Contains("<Title>Day one</Title>\n      <Text>A great day</Text>", app.DRsXml);
        }

        [Fact]
        public void Job10_ScenariosAreSavedOnLeavingAndNumberedOnAfterAReload()
        {
            var app = AppRun.AtHome().WithDR("Hogwarts");
            // Two taps on + make two scenarios, numbered from 1 when saved.
            app.Run("tap Hogwarts", "tap Scenarios", "tap +", "tap +", "type 1 first", "type 2 second", "back");
            Assert.Contains("<number>1</number>\n      <text>first</text>", app.DRsXml);
            Assert.Contains("<number>2</number>\n      <text>second</text>", app.DRsXml);

            // The next + after reloading adds Scenario 3, so numbering carries on from the loaded
            // count.
            app.Run("tap Scenarios", "tap +");
            Assert.Matches(@"Scenario 1:\n\s*\[1\] first\n\s*Scenario 2:\n\s*\[2\] second\n\s*Scenario 3:\n", app.Screen);
        }

        [Fact]
        public void Job11_ACharacterAddedToADRReadFromDRsXmlOpensOnItsPage()
        {
            AppRun.AtHome().WithDR("Hogwarts");
            // keepData: true starts on the data the AtHome run left, so Hogwarts is read from
            // DRs.xml at startup.
            var app = new AppRun(keepData: true);
            var picture = Path.Combine(Path.GetTempPath(), "luna.png");
            File.WriteAllBytes(picture, new byte[] { 137, 80, 78, 71 });
            app.WaitFor("AboutPage");
            // The picture's path is given as a plain line right after tapping No Image selected.
            app.Run("tap Hogwarts", "go CharacterPage", "tap +", "type 1 Luna", "tap No Image selected", picture, "tap Create");
            Assert.Matches(@"image\n\s*Luna\n", app.Screen);

            app.Run("tap Luna", "type 1 Dreamy");
            Assert.StartsWith("== SelectedCharacter", app.Screen);
            Assert.Matches(@"image\n\s*Luna\n\s*\[1\] Dreamy", app.Screen);

            // A character made without a picture is still added, after Luna.
            app.Run("back", "tap +", "type 1 Tom", "tap Create");
            Assert.Matches(@"image\n\s*Luna\n\s*Tom\n", app.Screen);

            // Back_icon.png, without the _light suffix, leads back to the DR page.
            app.Run("tap Back_icon.png");
            Assert.StartsWith("== DRPage", app.Screen);
        }

        [Fact]
        public void Job12_TheSettingsFlyoutReachesEachSetting()
        {
            var app = AppRun.AtHome();
            app.Run("flyout");
            // <1> off is the Theme switch, the first toggle in the flyout.
            Assert.Matches(@"Settings\n\s*Home\n\s*Home_icon_light.png\n\s*Name\n\s*Theme\n\s*<1> off\n\s*Information\n\s*Templates\n\s*Change Password\n\s*Additional Resources\n\s*Socials\n", app.Screen);

            // With the switch on, the page is marked Dark and the social icons use the _dark
            // suffix.
            app.Run("toggle 1");
            Assert.StartsWith("== Flyout (Dark)", app.Screen);
            var output = app.Run("tap Additional Resources", "tap discord_dark.png", "tap instagram_dark.png", "tap tiktok_dark.png");
            Assert.Contains("toast: Coming soon!", output);
            Assert.Contains("browser: https://discord.com/invite/EXAMPLE", output);
            Assert.Contains("browser: https://www.instagram.com/example_account/", output);
            Assert.Contains("browser: https://www.tiktok.com/@example_account?", output);

            // The theme must still be on after going home and reopening the flyout.
            app.Run("tap Home", "flyout");
            Assert.Matches(@"== Flyout \(Dark\)(.*\n)*\s*<1> on\n", app.Screen);
            // The new name replaces Alice on the home screen's second line.
            app.Run("tap Name", "type 1 Bob", "tap Continue");
            Assert.Matches(@"== AboutPage.*\n.*\n\s*Bob\n", app.Screen);

            app.Run("flyout", "tap Change Password");
            Assert.StartsWith("== CreatePassword", app.Screen);

            // From Change Password the way out is labelled Create without password, unlike the
            // first-run label.
            app.Run("tap Create without password", "flyout", "tap Templates", "flyout", "tap Home");
            Assert.StartsWith("== AboutPage", app.Screen);
        }

        [Fact]
        public void Job13_InformationOpensItsPagesAndTheCIADocument()
        {
            var app = AppRun.AtHome();
            // Home_icon_light.png on a page opened from Information returns to Information. On
            // Information itself it returns to the home screen.
            app.Run("flyout", "tap Information", "tap What is Shifting?");
            Assert.StartsWith("== WhatIsShifting", app.Screen);
            app.Run("tap Home_icon_light.png", "tap Methods");
            Assert.StartsWith("== Methods", app.Screen);
            app.Run("tap Home_icon_light.png");
            Assert.StartsWith("== Information", app.Screen);

            Assert.Contains("browser: https://www.cia.gov/readingroom/docs/CIA-RDP96-00788R001700210016-5.pdf", app.Run("tap CIA"));
            app.Run("tap Home_icon_light.png");
            Assert.StartsWith("== AboutPage", app.Screen);
        }

        [Fact]
        public void Job14_TemplatesCopyTheSelectedTemplate()
        {
            var app = AppRun.AtHome();
            app.Run("flyout", "tap Templates", "tap MCU");
            Assert.Contains("(Copy Text)", app.Screen);

            // Copy Text puts the selected template on the clipboard and toasts.
            var output = app.Run("tap Copy Text");
            Assert.Contains("Marvel", output);
            Assert.Contains("toast: Copied to clipbaord", output);

            // After switching to Harry Potter the copy holds only that template.
            output = app.Run("tap Harry Potter", "tap Copy Text");
            Assert.Contains("Gringotts", output);
            Assert.DoesNotContain("Marvel", output);

            // A double tap copies a single line, trailing space included.
            output = app.Run("tap TVD", "doubletap My name");
            Assert.Contains("clipboard: My name is _______. \n", output);
            Assert.Contains("Gringotts", output);
        }

        [Fact]
        public void Job15_AdIdsAreSetAndBannersStandInPlace()
        {
            var app = AppRun.AtHome();
            // The ad unit ids in AdsSettings must equal these fixed values exactly.
            Assert.Equal("ca-app-pub-0000000000000000/0000000001", AdsSettings.BannerAdsId);
            Assert.Equal("ca-app-pub-0000000000000000/0000000000", AdsSettings.InterstitialAdsId);

            Assert.EndsWith("  ad\n", app.Run("flyout"));
            Assert.EndsWith("  ad\n", app.Run("tap Information"));
            Assert.EndsWith("  ad\n", app.Run("tap What is Shifting?"));
            app.Run("tap Home_icon_light.png", "tap Methods");
            // The Methods page holds three banners: splitting on " ad\n" gives four pieces.
            Assert.Equal(3, app.Screen.Split(" ad\n").Length - 1);
        }
    }
}
