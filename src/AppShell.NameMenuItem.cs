/*
 * Builds, for the shell, a template that stacks a theme-coloured title label above a one-unit-high
 * line, recoloured for light or dark mode.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    public partial class AppShell : Shell
    {
        // The Name row of the flyout menu: a title row followed by a thin separator line
        static DataTemplate CreateNameTemplate()
        {
            // The factory lambda runs each time the template is instantiated, so every use gets
            // its own new views.
            return new DataTemplate(() =>
            {
                var container = new StackLayout();
                // SetAppThemeColor takes the light colour first and the dark colour second,
                // switching automatically when the system theme changes.
                container.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));

                var titleRow = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    Margin = new Thickness(0, 0, 0, 0)
                };

                var title = new Label
                {
                    Text = "Name",
                    FontSize = 28,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(20, 0, 0, 0)
                };
                title.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));

                titleRow.Children.Add(title);
                container.Children.Add(titleRow);

                var separator = new BoxView
                {
                    WidthRequest = 100,
                    HeightRequest = 1
                };
                // Reusing the title's two colours keeps the line matched to the text in both
                // themes.
                separator.SetAppThemeColor(BoxView.ColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));

                container.Children.Add(separator);
                return container;
            });
        }
    }
}
