/*
 * Builds the view shown for the flyout's Information menu item: a size-20 themed label inside a
 * transparent frame, set at the right of a horizontal row. Both layouts take the white or
 * dark-blue theme background, and tapping the frame calls Information_Tapped on the owning shell.
 */
using Xamarin.Forms;

namespace ShiftingApp {
    
    
    public partial class AppShell : global::Xamarin.Forms.Shell {
        /// <summary>
        /// root must be set before LoadDataTemplate runs, because the tap handler is read from it
        /// while the view is built.
        /// </summary>
        private sealed class InformationTemplateLoader {
            internal AppShell root;

            internal object LoadDataTemplate() {
                var outerLayout = new StackLayout();
                outerLayout.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));

                var innerLayout = new StackLayout {
                    Orientation = StackOrientation.Horizontal,
                    Margin = new Thickness(0, 0, 0, 0)
                };
                innerLayout.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));

                // EndAndExpand pushes the frame to the row's right edge, and zero padding keeps
                // the tap area close to the label.
                var informationFrame = new Frame {
                    Padding = new Thickness(0),
                    BackgroundColor = Color.Transparent,
                    HorizontalOptions = LayoutOptions.EndAndExpand
                };

                var informationTap = new TapGestureRecognizer();
                // Each call builds a new view with its own recognizer, so each view raises the
                // handler only once per tap.
                informationTap.Tapped += this.root.Information_Tapped;
                informationFrame.GestureRecognizers.Add(informationTap);

                var informationLabel = new Label {
                    Text = "Information",
                    FontSize = 20,
                    Margin = new Thickness(0, 10, 20, 0)
                };
                informationLabel.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));

                informationFrame.Content = informationLabel;
                innerLayout.Children.Add(informationFrame);
                outerLayout.Children.Add(innerLayout);
                return outerLayout;
            }
        }
    }
}
