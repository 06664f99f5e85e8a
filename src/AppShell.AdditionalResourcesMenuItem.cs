/*
 * Builds a Shell data template whose rows show an "Additional Resources" label at the right end of
 * a horizontal strip, colored for the light or dark app theme. Tapping the label calls the class's
 * TapGestureRecognizer_Tapped handler.
 */
using ShiftingApp.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    public partial class AppShell : Shell
    {
        public DataTemplate CreateAdditionalResourcesTemplate()
        {
            // The factory runs each time the template makes a view, so every view gets its own
            // recognizer and handler subscription.
            return new DataTemplate(() =>
            {
                StackLayout stackLayout = new StackLayout();
                // The first color applies in the light theme and the second in the dark theme.
                stackLayout.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));

                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += TapGestureRecognizer_Tapped;

                var label = new Label
                {
                    Text = "Additional Resources",
                    FontSize = 20,
                    Margin = new Thickness(0, 10, 20, 0)
                };
                label.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));

                var frame = new Frame
                {
                    Padding = new Thickness(0),
                    BackgroundColor = Color.Transparent,
                    HorizontalOptions = LayoutOptions.EndAndExpand,
                    Content = label
                };
                // The recognizer sits on the frame, and with zero padding the tap area matches the
                // label's bounds.
                frame.GestureRecognizers.Add(tapGestureRecognizer);

                var innerLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(0, 0, 0, 0)
                };
                innerLayout.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));
                innerLayout.Children.Add(frame);

                stackLayout.Children.Add(innerLayout);
                return stackLayout;
            });
        }
    }
}
