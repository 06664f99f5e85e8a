/*
 * Builds the Theme row of the flyout menu: a label and a switch side by side, with a thin
 * separator below, all wrapped in a footer stack. Each colour is given as a light and dark pair,
 * so the row recolours when the system theme changes. Toggling the switch runs two handlers, and
 * one of them saves the new state as the "DarkMode" preference.
 */
using ShiftingApp.Views;
using MarcTron.Plugin;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ShiftingApp
{
    public partial class AppShell : Shell
    {
        /// <summary>
        /// The Theme switch of the flyout menu, set each time its row is built.
        /// </summary>
        private Switch navSwitch;

        /// <summary>
        /// Builds the Theme row of the flyout menu, whose controls recolour themselves for the
        /// light or dark system theme.
        /// </summary>
        private object CreateThemeMenuItem()
        {
            var themeLabel = new Label
            {
                Text = "Theme",
                FontSize = 28,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(20, 0, 0, 0)
            };
            // SetAppThemeColor takes the light value first, then the dark one, so the label is
            // grey on light and pale on dark.
            themeLabel.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));

            var themeSwitch = new Switch
            {
                StyleId = "switchTheme",
                HorizontalOptions = LayoutOptions.EndAndExpand
            };
            // Two-way, so the switch's starting state comes from "isOwned" on its inherited
            // binding context, and each toggle writes back to it.
            themeSwitch.SetBinding(Switch.IsToggledProperty, "isOwned", BindingMode.TwoWay);
            themeSwitch.SetAppThemeColor(Switch.OnColorProperty, Color.FromHex("#E7E7E7"), Color.FromHex("#5e5e5e"));
            themeSwitch.SetAppThemeColor(Switch.ThumbColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            themeSwitch.Toggled += Switch_Toggled;
            // Both handlers fire on every toggle, in the order they were attached.
            themeSwitch.Toggled += DarkModeSwitch_Toggled;
            navSwitch = themeSwitch;
            // Unlike the other colours here, this background comes from the saved
            // "Background_Color" preference, or the default constant if none is saved. It does not
            // follow the theme.
            navSwitch.BackgroundColor = Color.FromHex(Preferences.Get("Background_Color", ApplicationConstants.BACKGROUND_COLOR));

            var layout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 0, 0, 0),
                Children = { themeLabel, themeSwitch }
            };
            layout.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("White"), Color.FromHex("#12122e"));

            var separator = new BoxView
            {
                WidthRequest = 100,
                HeightRequest = 1
            };
            separator.SetAppThemeColor(BoxView.ColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));

            var footer = new StackLayout
            {
                Children = { layout, separator }
            };
            footer.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.FromHex("White"), Color.FromHex("#12122e"));

            return footer;
        }

        private void DarkModeSwitch_Toggled(object sender, ToggledEventArgs e)
        {
            // Only saves the new state, for example true when switched on. The theme itself is not
            // changed here.
            if (e.Value)
            {
                Preferences.Set("DarkMode", true);
            }
            else
            {
                Preferences.Set("DarkMode", false);
            }
        }
    }
}
