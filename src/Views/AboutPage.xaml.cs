using System;
using System.ComponentModel;
using Xamarin.Forms;
using ShiftingApp.Models;
using ShiftingApp.Services;

namespace ShiftingApp.Views
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [DesignTimeVisible(false)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            InitializeComponent();
            // The close button's top margin comes from a per-platform value.
            btn_Close.Margin = new Thickness(0, Sizes.DevicePlatform.Platform().TopMargin, 0, 0);
        }

        public bool IsModal { get; set; } = false;

        async void CloseButton_Clicked(object sender, EventArgs e)
        {
            // The "///" prefix makes an absolute route, replacing the navigation stack with the
            // start page.
            await Shell.Current.GoToAsync("///LogSelectorPage");
        }
    }
}
