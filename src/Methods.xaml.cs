/*
 * Page that closes the Shell flyout each time it appears and, on a home tap, pops itself to return
 * to the previous page.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    public partial class Methods : ContentPage
    {
        public Methods()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Exceptions from hiding the flyout are caught so the page still appears.
            try
            {
                Shell.Current.FlyoutIsPresented = false;
            }
            catch(Exception)
            {
                Console.WriteLine();
            }
        }

        async void HomeTapped(object sender, EventArgs e)
        {
             await Navigation.PopAsync();
        }
    }
}
