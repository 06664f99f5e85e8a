/*
 * Supplies AppShell with a factory for a flyout row showing "Templates" at the right edge, with
 * taps routed to Templates_Tapped. Each time the DataTemplate's factory runs it builds fresh
 * layouts and a fresh gesture recognizer for that row.
 */
using Xamarin.Forms;
using ShiftingApp.Views;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    public partial class AppShell : Shell
    {
        /// <summary>
        /// Builds the Templates row of the flyout menu; colours switch with the device's light
        /// or dark theme through SetAppThemeColor, so no manual theme handling is needed.
        /// </summary>
        private DataTemplate CreateTemplatesTemplate()
        {
            return new DataTemplate(() =>
            {
                var container = new StackLayout();
                // The container and the inner row take the same light and dark background pair.
                container.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));

                var row = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(0, 0, 0, 0)
                };
                row.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));

                // EndAndExpand on the frame takes up the row's spare width and pushes the label to
                // the right edge.
                var frame = new Frame
                {
                    Padding = new Thickness(0),
                    BackgroundColor = Color.Transparent,
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };

                // The recognizer sits on the frame, so a tap anywhere inside the frame fires it,
                // including the label's margin.
                var tap = new TapGestureRecognizer();
                tap.Tapped += Templates_Tapped;
                frame.GestureRecognizers.Add(tap);

                var label = new Label
                {
                    Text = "Templates",
                    FontSize = 20,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Margin = new Thickness(0, 10, 20, 0)
                };
                // Grey text for the light theme and near-white text for the dark theme.
                label.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));

                // The nesting runs container, row, frame, label, and the container is what the
                // template returns.
                frame.Content = label;
                row.Children.Add(frame);
                container.Children.Add(row);

                return container;
            });
        }
    }
}
