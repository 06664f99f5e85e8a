/*
 * Shows and edits one character from the selected entry of AboutPage.DRList. The "name" query
 * value sets CharacterName through Name. When the page appears, it fills the label, image and text
 * box from the matching character. When it disappears, it copies the text box back into that
 * character's description.
 */
using System.Linq;
using ShiftingApp.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [QueryProperty("Name", "name")]
    public partial class SelectedCharacter : ContentPage
    {
        /// <summary>
        /// Target of the "name" query property; it only forwards to CharacterName.
        /// </summary>
        public string Name { get => CharacterName; set => CharacterName = value; }
        public string CharacterName { get ; set; }

        public SelectedCharacter()
        {
            InitializeComponent();
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            SetCharacterInformation();
            
        }
        private void SetCharacterInformation()
        {
            // First throws unless some entry is selected and it holds a character with exactly
            // this name.
            var charlist = AboutPage.DRList.First(x => x.selected == true).characters;
            var chosenchar = charlist.First(x => x.Name == CharacterName);
            l_charactername.Text = chosenchar.Name;
            i_picture.Source = chosenchar.source;
            tb_entry.Text = chosenchar.description;

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            var charlist = AboutPage.DRList.First(x => x.selected == true).characters;
            var chosenchar = charlist.First(x => x.Name == CharacterName);
            chosenchar.description = tb_entry.Text;
        }

    }
}
