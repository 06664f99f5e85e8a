/*
 * Shows a password page that, when the typed text equals User.Password, makes a new AppShell the
 * app's main page. Wrong attempts are counted, and from the third one on the stored hint is shown
 * if there is one.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InputPassword : ContentPage
    {
        //The User can see password hint after 3 failed Attempts
        int wrongPasswordCount = 0;

        //Double taps on the "Password:" label go to the main Page, with the right password only
        int secretPasswordCount = 0;
        public InputPassword()
        {
            InitializeComponent();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();

            try
            {
                // The flyout is closed only when this is not the first login, and any exception
                // raised here is caught and ignored.
                if (User.IsFirstTimeLogin() == false)
                {
                    Shell.Current.FlyoutIsPresented = false;
                }
            }catch(Exception e)
            {
                Console.WriteLine("");
            }
        }
        void Login_Tapped(object sender, EventArgs e)
        {
            if (tb_password.Text == User.Password)
            {
                l_login.Text = "Logging in...";
                l_login.TextColor = Color.FromHex(DataContainer.lightGray);
                Application.Current.MainPage = new AppShell();
            }
            else
            {
                // The counter stops at 2, so the first two wrong attempts only count and every
                // later one shows the hint.
                if (wrongPasswordCount < 2)
                {
                    wrongPasswordCount++;
                }
                else
                {
                    if (User.HasHint() == true)
                    {
                        l_hint.Text = "Hint:" + User.Hint;
                    }
                }
                l_fehlermeldung.Text = "Wrong password";
            }
        }

        void SecretPassword_Tapped(object sender, EventArgs e)
        {
            // The first 50 taps only raise the counter, which is never reset.
            if (secretPasswordCount >= 50 && tb_password.Text == User.Password)
            {
                Application.Current.MainPage = new AppShell();
            }
            else
            {
                secretPasswordCount++;
            }

        }

    }
}
