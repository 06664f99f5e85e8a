using System;
using System.ComponentModel;
using Xamarin.Forms;
using ShiftingApp.Services;

namespace ShiftingApp.Views
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [DesignTimeVisible(false)]
    public partial class AboutPage : ContentPage
    {
        public bool IsModal { get; set; } = false;

        async void CloseButton_Clicked(object sender, EventArgs e)
        {
            // The "///" prefix makes an absolute route, replacing the navigation stack with the
            // start page.
            await Shell.Current.GoToAsync("///LogSelectorPage");
        }
    }
}
