/*
 * Shows and edits one diary entry reached by Shell navigation: the "name" query value picks a DR
 * through DataContainer, and "title" picks the entry. Its text loads into tb_entry when the page
 * appears, and is written back, copied into AboutPage.DRList and saved when the page disappears.
 */
namespace ShiftingApp
{
    using System.Linq;
    using ShiftingApp.Views;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [QueryProperty(nameof(Name), "name")]
    [QueryProperty(nameof(Title), "title")]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectedDiaryPage : ContentPage
    {
        public string Name
        {
            get => DR.Name;
            // Setting Name replaces DR with a lookup, and the getter reads DR, so DR must be set
            // before Name is read.
            set => DR = DataContainer.GetDRByName(value);
        }

        public string Title
        {
            get { return localTitle; }
            set { localTitle = value; }
        }

        public string localTitle { get; set; }

        public DR DR { get; set; }

        public SelectedDiaryPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            SetDiaryText();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            string text = tb_entry.Text;

            // First throws if no entry has this title.
            DR.diarys.First(x => x.Title == localTitle).Text = text;

            AboutPage.DRList.First(x => x.Name == this.DR.Name).diarys = this.DR.diarys;

            Save.SaveDRAsync(AboutPage.DRList.First(x => x.selected));
        }

        private void SetDiaryText()
        {
            Diary diary = this.DR.diarys.First(x => x.Title == localTitle);

            tb_entry.Text = diary.Text;

            l_diaryname.Text = localTitle;
        }
    }
}
