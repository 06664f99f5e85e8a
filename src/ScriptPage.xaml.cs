/*
 * Edits the script of the entry marked selected in AboutPage.DRList: the script is loaded into
 * tb_entry when the page appears, then written back and saved when it disappears.
 */
using ShiftingApp.Views;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScriptPage : ContentPage
    {
        public ScriptPage()
        {
            InitializeComponent();
        }
        private void LoadScript(string script)
        {
            tb_entry.Text = script;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // First throws if no entry is selected.
            LoadScript(AboutPage.DRList.First(x => x.selected).Script);
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // The text is written back before saving so that the saved entry holds the edited
            // script.
            AboutPage.DRList.First(x => x.selected).Script = tb_entry.Text;
            Save.SaveDRAsync(AboutPage.DRList.First(x => x.selected));
        }
    }
}
