/*
 * Builds two flyout views in code for the shell: a header with a large "Settings" title and a
 * footer holding a tappable "Change Password" label whose taps go to ChangePassword_Tapped. Each
 * call returns a new StackLayout with new children. Both views set light and dark theme colors, so
 * their text and background follow the device theme.
 */
using ShiftingApp.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : Xamarin.Forms.Shell
    {
        // The template runs this each time the flyout header is built, so every instance gets its
        // own label and layout.
        private object CreateFlyoutHeader()
        {
            var titleLabel = new Label()
            {
                Text="Settings",
                FontSize=40,
                HorizontalOptions=LayoutOptions.Center,
                Margin= new Thickness(0,20,0,0)
            };
            // SetAppThemeColor takes the light-theme value first and the dark-theme value second,
            // so the title is grey on a light theme and near-white on a dark one.
            titleLabel.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));

            var header = new StackLayout
            {
                Children =
                {
                    titleLabel
                }
            };
            // These background colors are the same as the footer's, so the header and the footer
            // share one backdrop in each theme.
            header.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));
            return header;
        }

        // The Change Password row of the flyout menu.
        private object CreateChangePasswordMenuItem()
        {
            var changePasswordTap = new TapGestureRecognizer();
            // Each call creates its own recognizer and subscribes the handler to it, so every
            // footer that is built reacts to its own taps.
            changePasswordTap.Tapped += ChangePassword_Tapped;

            var changePasswordLabel = new Label()
            {
                Text="Change Password",
                VerticalOptions=LayoutOptions.EndAndExpand,
                HorizontalOptions=LayoutOptions.Start,
                Margin=new Thickness(20,0,0,20),
                Padding=new Thickness(0,0,0,0),
                WidthRequest=90,
                BackgroundColor=Color.Transparent,
                FontSize=20,
                GestureRecognizers =
                {
                    changePasswordTap
                }
            };
            // These are the same light and dark text colors as the header title.
            changePasswordLabel.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));

            var footer = new StackLayout
            {
                Children =
                {
                    changePasswordLabel
                }
            };
            footer.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));
            return footer;
        }
    }
}
