/*
 * Builds a small themed panel: a vertical stack holding a horizontal header, with a "Home" title
 * on the left and an icon pushed to the right, then a thin separator line. Colors and the icon
 * image switch between light-theme and dark-theme values as the app theme changes.
 */
using Xamarin.Forms;

namespace ShiftingApp
{
    public partial class AppShell : Shell
    {
        private sealed class HomeTemplateLoader
        {
            internal AppShell root;

            /// <summary>
            /// Each call builds a new view tree and caches nothing.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var container = new StackLayout();
                // The first color applies in the light theme and the second in the dark theme.
                container.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));

                var header = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(0, 0, 0, 0)
                };

                var title = new Label
                {
                    Text = "Home",
                    FontSize = 28,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(20, 0, 0, 0)
                };
                title.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
                header.Children.Add(title);

                // EndAndExpand lets the icon take the header's leftover width and sit at its right
                // edge, opposite the title.
                var icon = new Image
                {
                    WidthRequest = 45,
                    HeightRequest = 30,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0, 0, 20, 0),
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };
                icon.SetOnAppTheme<ImageSource>(Image.SourceProperty, "Home_icon_light.png", "Home_icon_dark.png");
                header.Children.Add(icon);

                container.Children.Add(header);

                var separator = new BoxView
                {
                    WidthRequest = 100,
                    HeightRequest = 1
                };
                // The separator uses the same color pair as the title text.
                separator.SetAppThemeColor(BoxView.ColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
                container.Children.Add(separator);

                return container;
            }
        }
    }
}
