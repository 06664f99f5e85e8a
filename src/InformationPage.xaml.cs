using System;
using System.Runtime.CompilerServices;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Information : ContentPage
    {
		/// <summary>
		/// Loads the XAML layout, then closes the Shell flyout so opening this page from the menu
		/// leaves the menu hidden.
		/// </summary>
		public Information ()
		{
            InitializeComponent();

            // Any failure here, such as there being no current Shell, is swallowed so the page
            // still finishes constructing.
            try
            {
                Shell.Current.FlyoutIsPresented = false;
            }
            catch
            {
                Console.WriteLine();
            }
        }

        private async void Home_Tapped(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
        private async void WhatIsShifting_Tapped(object sender, EventArgs e)
        {
            // Navigation is by route name, so the target page must be registered as a Shell route
            // under its class name.
            await Shell.Current.GoToAsync(nameof(WhatIsShifting));
        }
        private async void Methods_Tapped(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync(nameof(Methods));
        }
        private async void CIA_Tapped(object sender, EventArgs e)
        {
            try
            {
                // If the browser cannot launch, the catch shows a short alert through the platform
                // IMessage service instead.
                await Browser.OpenAsync("https://www.cia.gov/readingroom/docs/CIA-RDP96-00788R001700210016-5.pdf", BrowserLaunchMode.SystemPreferred);
            }
            catch
            {
                DependencyService.Get<IMessage>().ShortAlert("Could not open link in Browser!");
            }
            
        }
    }
}
