/*
 * Asks for a username, stores it in User.Name and then replaces the app's main page. On appearing,
 * the welcome label shows only on first login; otherwise the Shell flyout is closed. A tap on
 * create either shows an error or moves on: to CreatePassword on first login, or to AppShell
 * afterward.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateUsername : ContentPage
    {
        public CreateUsername()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (User.IsFirstTimeLogin())
            {
                l_welcome.IsVisible = true;
            }
            else
            {
                l_welcome.IsVisible = false;
                try
                {
                    Shell.Current.FlyoutIsPresented = false; // fixes while relaunching app when navBarIsVisible = false
                }
                catch (Exception)
                {
                    Console.WriteLine(); // Shell was null --> Unit tests, etc.
                }
            }
        }

        private void Create_Tapped(object sender, EventArgs e)
        {
            if (UsernameIsValid(tb_username.Text))
            {
                l_fehlermeldung.Text = "";
                User.Name = tb_username.Text;
                
                // Setting MainPage swaps the whole page rather than pushing onto a stack, so there
                // is no back navigation to this page.
                if (User.IsFirstTimeLogin()) Application.Current.MainPage = new CreatePassword();
                else Application.Current.MainPage = new AppShell();                    
            }
            else
            {
                // This text stays until a valid name clears it.
                l_fehlermeldung.Text = "Invalid Username";
            }


        }

        private bool UsernameIsValid(string name)
        {
            bool resultBool = true;

            // Only null or empty input fails, so a name made only of spaces, such as "  ", is
            // accepted.
            if (string.IsNullOrEmpty(name))
            {
                resultBool = false;
            }

            return resultBool;
        }
    }
}
