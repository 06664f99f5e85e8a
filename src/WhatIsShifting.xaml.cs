/*
 * Code-behind for a page that builds its compiled XAML layout and whose tap handler pops two pages
 * off the navigation stack.
 */
using MarcTron.Plugin;
using MarcTron.Plugin.Controls;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WhatIsShifting : ContentPage
    {
        public WhatIsShifting()
        {
            InitializeComponent();  
        }

        async void Home_Tapped(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
            // The second pop also removes the page beneath this one, and awaiting each pop lets
            // the first finish before the second starts.
            await Navigation.PopAsync();
        }
    }
}
