/*
 * Starts the app by loading the XAML resources, assigning the ad settings and showing LoginPage as
 * the root page, while the three lifecycle overrides do nothing.
 */
using MarcTron.Plugin;
using PCLStorage;
using ShiftingApp.Services;
using ShiftingApp.Views;
using System.Net.Http;
using Xamarin.Forms;

namespace ShiftingApp { 
    public partial class App : Xamarin.Forms.Application
    {
        public App()
        {
            InitializeComponent();
            // Runs before MainPage is set, so the ad settings are assigned before the first page
            // is created.
            AdmobService.OnInitializeCompleted(); // AdMob initialize 

            MainPage = new LoginPage();
        }

        protected override void OnStart()
        {
        }

        protected override void OnSleep()
        {
        }

        protected override void OnResume()
        {
        }
    }
}
