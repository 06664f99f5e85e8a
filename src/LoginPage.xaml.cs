/*
 * Acts as a startup page: after a one-second wait, it replaces the app's main page with username
 * creation, password entry or the main shell, chosen from what User reports.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        public LoginPage()
        {
            InitializeComponent();
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            // Wait 1 second to give the app some time to load
            await System.Threading.Tasks.Task.Run(() => System.Threading.Thread.Sleep(1000));
            // A first-time login and a missing username both lead to CreateUsername. A stored
            // password leads to InputPassword, and otherwise the app goes straight to AppShell.
            if (User.IsFirstTimeLogin()) {
                Application.Current.MainPage = new CreateUsername();
            } else {
                if (!User.HasUsername()) {
                    Application.Current.MainPage = new CreateUsername();
                }
                else if (User.HasPassword()) {
                    Application.Current.MainPage = new InputPassword();
                } else {
                    Application.Current.MainPage = new AppShell();
                }
            }
        }
    }
}
