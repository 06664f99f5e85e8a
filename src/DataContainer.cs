/*
 * Static shared helpers: dark mode is read from the app's requested theme, DR entries are found by
 * name in AboutPage.DRList with a placeholder on failure, and gray color hex strings are shared.
 */
using ShiftingApp.Views;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ShiftingApp
{
    public static class DataContainer
    {
        private static bool darkMode;
        public static bool DarkMode {
            get {
                // Any exception from the theme query, such as no current application, yields
                // false.
                try {
                    if (Xamarin.Forms.Application.Current.RequestedTheme == Xamarin.Forms.OSAppTheme.Dark) return true; else return false;
                }
                catch (Exception) {
                    return false;
                }
            }
            set { darkMode = value; }
        }
        public static DR GetDRByName(string name) {
            try {
                // A null or empty name matches the first entry whose Name is null or empty.
                if (string.IsNullOrEmpty(name))
                    return AboutPage.DRList.First(x => x.Name == null || x.Name == "");
                else
                    return AboutPage.DRList.First(x => x.Name == name);
            }
            catch(Exception ex) {
                // First throws when nothing matches, so a placeholder "Error" DR is returned
                // instead.
                Console.WriteLine(ex.ToString());
                return new DR("Error",DR.Animation.ShiftingSymbol,"Error",DR.Icon.ShiftingSymbol);
            }
        }
        public const string lightGray = "#d6d5d6";
        public const string darkGray = "#5e5e5e";
        public const string outGray = "#A5A5A7";
        public static List<DR> DRs = new List<DR>();
    }
}
