/*
 * Lets the user set an optional password and hint before the main shell opens. CreateTapped
 * compares the two password boxes and shows an error if they differ. If they match, it stores a
 * non-empty password, and a hint only alongside one, on User, then replaces the app's main page
 * with AppShell. The text-changed handler keeps the button label in step with whether a password
 * will be set.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreatePassword : ContentPage
    {
        public CreatePassword()
        {
            InitializeComponent();
            // Any exception from closing the flyout is caught, so building the page still
            // completes.
            try
            {
                Shell.Current.FlyoutIsPresented = false;
            }
            catch (Exception e) { Console.WriteLine();}

        }

        private void CreateTapped(object sender, EventArgs e)
        {
            var password = tb_password.Text;
            var confirmation = tb_confirmpassword.Text;
            var hint = tb_hint.Text;
            // An untouched box counts as empty, so a cleared password and an untouched
            // confirmation match.
            if((password ?? "") == (confirmation ?? ""))
            {
                l_fehlermeldung.Text = "";
                // An empty matching pair skips storage and continues without a password, leaving
                // User untouched.
                if(!string.IsNullOrEmpty(password))
                {
                    User.Password = password;
                    if(!string.IsNullOrEmpty(hint))
                    { User.Hint = hint; }
                
                }
                l_create.Text = "Loading...";
                l_create.TextColor = Color.FromHex(DataContainer.lightGray);
                // Swapping MainPage leaves this page for good, after the button label changes
                // above.
                Application.Current.MainPage = new AppShell();
            } else
            {
                l_fehlermeldung.Text = "Passwords do not match";
            }
        }

        /// <summary>
        /// The button label mirrors the branch at the empty-password check, so the user sees
        /// whether continuing sets a password.
        /// </summary>
        private void tb_password_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(tb_password.Text))
            {
                l_create.Text = "Set password";
            } else
            {
                l_create.Text = "Continue without password";
            }
        }
    }
}
