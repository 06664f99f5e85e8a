/*
 * Shows and adds diaries for the entry marked selected in AboutPage.DRList. Shell navigation sets
 * Name from the "name" query parameter, which fetches DR through DataContainer. Each time the page
 * appears, the shared DiaryList is refilled from the selected entry, and the list view is bound to
 * that list. Creating a diary adds it to DiaryList and writes a copy back onto the matching DR
 * entry. Tapping a diary opens DiarySelectedPage with escaped name and title parameters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using ShiftingApp.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [QueryProperty(nameof(Name), "name")]
    public partial class DiaryPage : ContentPage
    {
        private bool inCreationMode;

        /// <summary>
        /// Static, so every DiaryPage instance shares this one collection; LoadDiaries clears it
        /// before refilling.
        /// </summary>
        public static ObservableCollection<Diary> DiaryList = new ObservableCollection<Diary>();
        public ObservableCollection<Diary> bindingDiary { get { return DiaryList; } }
        public DR DR { get; set; }
        public string Name
        {
            get
            {
                // Needs DR to have been set through the setter first.
                return DR.Name;
            }
            set
            {
                DR = DataContainer.GetDRByName(value);
            }
        }

        public DiaryPage()
        {
            InitializeComponent();


            lv_drs.ItemsSource = bindingDiary;

            ChangeGuiBasedOnCreationMode();
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();

            // First throws if no entry in AboutPage.DRList has selected set.
            LoadDiaries(AboutPage.DRList.First(x => x.selected).diarys);
        }

        private void LoadDiaries(List<Diary> diaries)
        {
            DiaryList.Clear();

            foreach (var diary in diaries)
            {
                DiaryList.Add(diary);
            }
        }

        private void AddDiary_Tapped(object sender, EventArgs e)
        {
            inCreationMode = true;
            ChangeGuiBasedOnCreationMode();
        }

        private void Back_Tapped(object sender, EventArgs e)
        {
            Navigation.PopAsync();
        }

        private void Create_Tapped(object sender, EventArgs e)
        {
            string name = tb_displayedname.Text;

            if (!string.IsNullOrEmpty(name))
            {
                CreateNewDiary(name);
                inCreationMode = false;
                ChangeGuiBasedOnCreationMode();
            }
            else
            {
                l_fehlermeldung.Text = "Invalid name";
            }
        }

        private void CreateNewDiary(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                var diary = new Diary(name);

                DiaryList.Add(diary);
                // ToList stores a snapshot, so later changes to DiaryList do not reach the stored
                // list until the next create.
                AboutPage.DRList.First(x => x == DR).diarys = DiaryList.ToList();
            }
            else
            {
                l_fehlermeldung.Text = "Invalid name";
            }
        }

        /// <summary>
        /// The form and the list are shown in turn: creation mode hides the plus button and the
        /// list, and shows the name field and the back icon.
        /// </summary>
        public void ChangeGuiBasedOnCreationMode()
        {
            if (inCreationMode)
            {
                f_plus.IsVisible = false;
                l_create.Text = "Create";
                s_Name.IsVisible = true;
                lv_drs.IsVisible = false;
                i_back.IsVisible = true;
            }
            else
            {
                f_plus.IsVisible = true;
                l_create.Text = "";
                s_Name.IsVisible = false;
                lv_drs.IsVisible = true;
                i_back.IsVisible = false;
            }
        }

        private async void Diary_Tapped(object sender, EventArgs e)
        {
            // Expects the sender to be a Frame whose content is a Label; that label's text becomes
            // the title parameter.
            Label l = (Label)((Frame)sender).Content;
            await Shell.Current.GoToAsync($"DiarySelectedPage?name={Uri.EscapeDataString(DR.Name)}&title={Uri.EscapeDataString(l.Text)}");
        }
    }
}
