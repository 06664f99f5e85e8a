/*
 * Shows a list of characters and a creation form on one page, switching between them through
 * inCreationMode and ChangeGuiBasedOnCreationMode. The static characterList feeds the collection
 * view. Each created character is also added to the selected entry of AboutPage.DRList. An image
 * chosen through the photo picker service is copied into memory so it can go to the new character
 * and to the preview. Tapping a character opens SelectedCharacterPage by its name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using ShiftingApp.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CharactersPage : ContentPage
    {
        private List<Character> charaktere = new List<Character>();
        /// <summary>
        /// Static, so the characters stay when a new instance of this page is built.
        /// </summary>
        public static ObservableCollection<Character> characterList = new ObservableCollection<Character>();

        public ObservableCollection<Character> bindingCharacter
        {
            get { return characterList; }
            set
            {
                characterList = value;
                OnPropertyChanged(nameof(bindingCharacter));
            }
        }
        
        bool inCreationMode;
        ImageSource source;
        Stream stream;
        MemoryStream localStream;
        public CharactersPage()
        {
            InitializeComponent();
            ChangeGuiBasedOnCreationMode();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Set again on every appearance so the view shows the current characterList.
            cv_char.ItemsSource = bindingCharacter;
        }
        private void Back_Tapped(object sender, EventArgs e)
        {
            Navigation.PopAsync();
        }
        private void AddCharacter_Tapped(object sender, EventArgs e)
        {
            inCreationMode = true;
            ChangeGuiBasedOnCreationMode();
        }
        private void Create_Tapped(object sender, EventArgs e)
        {
            // The form closes even when the name is empty; in that case nothing is created.
            inCreationMode = false;
            var name = tb_name.Text;
            if (!string.IsNullOrEmpty(name))
            {
                // localStream stays null here when no image was picked since the form opened.
                Character character = new Character(name, localStream);
                AddCharacter(character);
            }
            ChangeGuiBasedOnCreationMode();
        }
        void AddCharacter(Character character)
        {
            characterList.Add(character);
            // Needs at least one selected entry in AboutPage.DRList; otherwise First throws, after
            // characterList already holds the character.
            AboutPage.DRList.Where(x => x.selected).First().characters.Add(character);
        }
        public void ChangeGuiBasedOnCreationMode()
        {
            if (inCreationMode)
            {
                f_plus.IsVisible = false;
                l_create.Text = "Create";
                s_Name.IsVisible = true;
                cv_char.IsVisible = false;
                s_oben.IsVisible = false;
                l_addCharacter.IsVisible = true; 
                l_noImageSelected.IsVisible = true;
                // Clears the preview, name and picked image so a new form starts empty.
                image.Source = "";
                tb_name.Text = "";
                localStream = null;

            }
            else
            {
                f_plus.IsVisible = true;
                l_create.Text = "";
                s_Name.IsVisible = false;
                cv_char.IsVisible = true;
                s_oben.IsVisible = true;
                l_addCharacter.IsVisible = false;
            }

        }
        private async void b_imageLoad_Clicked(object sender, EventArgs e)
        {
            stream = await DependencyService.Get<IPhotoPickerService>().GetImageStreamAsync(); // Dependency

            if (stream != null)
            {
                // The picker's stream is copied into memory so it can be disposed at once.
                localStream = new MemoryStream();
                stream.CopyTo(localStream);
                stream.Dispose();

                localStream.Position = 0;
                // The factory builds a fresh stream from the bytes each time, so every read starts
                // at position 0.
                source = ImageSource.FromStream(() => new MemoryStream(localStream.ToArray()));

                image.Source = source; // bind to image source
                l_noImageSelected.IsVisible = false;
            }


        }
        private async void Character_Tapped(object sender, EventArgs e)
        {
            
            var l_name = (Label)((Frame)sender).FindByName("l_name");
            // Escaping keeps characters such as spaces or & in the name from breaking the query
            // string.
            await Shell.Current.GoToAsync("SelectedCharacterPage?name=" + Uri.EscapeDataString(l_name.Text));
        }

    }
}
