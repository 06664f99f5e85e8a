/*
 * Edits the desired scenarios of the selected item in AboutPage.DRList. On appearing, each stored
 * scenario becomes a labelled entry row in s_scenarios, and a tap appends an empty row. On
 * disappearing, the entry texts are read back in layout order, replace the selected item's list
 * and are saved.
 */
using ShiftingApp.Services;
using ShiftingApp.ViewModels;
using ShiftingApp.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static Xamarin.Essentials.Permissions;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class DesiredScenarioPage : ContentPage
    {
        public DesiredScenarioPage()
        {
            
            InitializeComponent();            
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // First throws if no item in DRList is marked selected.
            LoadScenariosIntoGUI(AboutPage.DRList.First(x => x.selected == true).desiredScenarios);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();                        
            // The list is rebuilt from the Entry controls, so text typed since loading is kept.
            AboutPage.DRList.First(x => x.selected == true).desiredScenarios = SyncScenarios();
            Save.SaveDRAsync(AboutPage.DRList.First(x => x.selected == true));
        }

        private List<DesiredScenario> localScenarios = new List<DesiredScenario>();

        private void Tap_AddDesiredScenario(object sender, EventArgs e)
        {
            // With three rows already present, the new row is labelled "Scenario 4".
            AddScenario(localScenarios.Count + 1);
        }

        private void AddScenario(int number, string text = "")
        {
            Color textColor = Color.FromHex("#5e5e5e");
            if (DataContainer.DarkMode) { textColor = Color.FromHex("#E7E7E7"); }
            else { textColor = Color.FromHex("#5e5e5e"); }

            string labelText = $"Scenario {number}:";

            Label l = new Label
            {
                Text = labelText,
                TextColor = textColor,
                FontAttributes = FontAttributes.Bold,
            };

            // Thickness is a struct, so the copy is changed and assigned back; the entry reuses it
            // below.
            Thickness margin = l.Margin;
            margin.Left = 10;
            margin.Right = 10;

            l.Margin = margin;

            Entry entry = new Entry
            {
                Text = text,
                TextColor = textColor,
                BackgroundColor = Color.Transparent,
                Placeholder = "Scenario",
                PlaceholderColor = Color.FromHex(DataContainer.lightGray),
            };

            entry.Margin = margin;

            s_scenarios.Children.Add(new StackLayout
            {
                Children = { l, entry },
                Orientation = StackOrientation.Vertical,                
            });

            // This record is used only for counting rows; edited text is read from the Entry
            // controls by SyncScenarios.
            localScenarios.Add(new DesiredScenario(text, number));
        }

        private void LoadScenariosIntoGUI(List<DesiredScenario> scenarios)
        {
            for (int i = 0; i < scenarios.Count; i++)
            {
                // Stored numbers are ignored; rows are renumbered by position starting at 1.
                AddScenario(i + 1, scenarios[i].text);
            }
        }

        private List<DesiredScenario> SyncScenarios()
        {            
            List<DesiredScenario> l = new List<DesiredScenario>();

            int index = 0;
            foreach (View ee in s_scenarios.Children)
            {
                if (ee is StackLayout sl) 
                {
                    foreach (View v in sl.Children) 
                    {
                        if (v is Entry entry)
                        {
                            // Numbers here start at 0, so the row labelled "Scenario 1" is saved
                            // with number 0.
                            l.Add(new DesiredScenario(entry.Text, index));
                            index++;
                        }
                    }
                }
            }

            return l;
        }
    }
}
