/*
 * Shows one DR picked by the "name" query parameter during Shell navigation, fills its icon and
 * labels when the page appears, and saves it when the page goes away unless it was deleted.
 * Setting Name looks the DR up through DataContainer, so the query value must be applied before
 * OnAppearing reads DR. Tiles either navigate to other Shell routes or show a short "Coming soon!"
 * alert. Deleting removes the DR from DRList, marks it deleted, saves the remaining list and pops
 * the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static ShiftingApp.Views.AboutPage;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [QueryProperty("Name", "name")]
    public partial class DRPage : ContentPage
    {
        public string Name
        {
            set
            {
                // Name stores nothing itself: the setter replaces DR with the lookup result and
                // the getter reads DR.Name back.
                DR = DataContainer.GetDRByName(value);
            }

            get
            {
                return DR.Name;
            }

        }

        public DR DR { get; set; }

        public DRPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            System.Console.WriteLine(Name);
            // One icon path gets a "_light.png" or "_dark.png" suffix, and the image follows the
            // app theme.
            i_icon.SetOnAppTheme<FileImageSource>(Image.SourceProperty, DR.GetImagePathToIcon(DR.DisplayedIcon) + "_light.png", DR.GetImagePathToIcon(DR.DisplayedIcon) + "_dark.png");
            l_name.Text = DR.Name;
            l_displayname.Text = DR.DisplayedName;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Without this check, the pop at the end of DeleteTappedAsync would save the DR again
            // just after it was removed.
            if (!DR.deleted)
                Save.SaveDRAsync(DR);

            System.Console.WriteLine();
        }

        private void Home_Tapped(object sender, EventArgs e)
        {
            Navigation.PopToRootAsync();
        }

        private async void Script_Tapped(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("ScriptPage");
        }

        private async void Diary_Tapped(object sender, EventArgs e)
        {
            // Escaping keeps spaces or reserved characters in the name intact as a single query
            // value.
            await Shell.Current.GoToAsync($"DiaryPage?name={Uri.EscapeDataString(DR.Name)}");
        }

        private async void DesiredRealities_Tapped(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync("DesiredScenarioPage");
        }

        private async void Characters_Tapped(object sender, EventArgs e)
        {
            DependencyService.Get<IMessage>().ShortAlert("Coming soon!");
        }

        private void Relationship_Tapped(object sender, EventArgs e)
        {
            DependencyService.Get<IMessage>().ShortAlert("Coming soon!");
        }

        private void RoomDesign_Tapped(object sender, EventArgs e)
        {
            DependencyService.Get<IMessage>().ShortAlert("Coming soon!");
        }

        private void Appearance_Tapped(object sender, EventArgs e)
        {
            DependencyService.Get<IMessage>().ShortAlert("Coming soon!");
        }

        private void Closet_Tapped(object sender, EventArgs e)
        {
            DependencyService.Get<IMessage>().ShortAlert("Coming soon!");
        }

        private void Subliminals_Tapped(object sender, EventArgs e)
        {
            DependencyService.Get<IMessage>().ShortAlert("Coming soon!");
        }

        private async void DeleteTappedAsync(object sender, EventArgs e)
        {
            bool answer = await DisplayAlert("Delete DR", "Are you sure you want to delete this DR?", "Yes", "No");
            if (answer)
            {
                try
                {
                    // An empty name cannot be matched by name, so the first DR in
                    // DataContainer.DRs whose name is null or empty is removed instead.
                    if (String.IsNullOrEmpty(Name))
                        DRList.Remove(DataContainer.DRs.First(x => x.Name == null || x.Name == ""));
                    else
                    {
                        var dr = DRList.First(x => x.Name == Name);
                        DRList.Remove(dr);
                    }

                    // Set only after removal succeeds, so OnDisappearing skips saving this DR.
                    DR.deleted = true;
                    // The list is copied with ToList before saving.
                    await Save.SaveExistingDRsAsync(DRList.ToList());
                    await Navigation.PopAsync();

                }
                catch (Exception)
                {
                    // First throws when no DR matches, and that or any failure in saving or
                    // popping ends up here.
                    DependencyService.Get<IMessage>().ShortAlert("Something went wrong. DR was not deleted");
                }
            }
        }
    }
}
