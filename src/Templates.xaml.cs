/*
 * Shows four template texts that the user can expand and copy to the clipboard. Tapping a header
 * toggles its text, keeps the shared copy button's visibility in step with that text, and records
 * it as the selected template. The copy button copies whichever template was recorded last, and
 * other tap handlers copy their label's text straight away. A platform service from
 * DependencyService shows a short alert after each copy.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace ShiftingApp {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Templates : ContentPage {
        /// <summary>
        /// Set explicitly because default(Template) would be HarryPotter, which is value 0. None
        /// makes the copy button report that nothing is selected.
        /// </summary>
        Template templateSelected = Template.None;
        public Templates() {
            InitializeComponent();
        }
        protected override void OnAppearing() {
            base.OnAppearing();
            try {
                // Closes the flyout menu each time the page appears. Any exception is caught, and
                // only an empty line is written to the console.
                Shell.Current.FlyoutIsPresented = false;
            } catch(Exception e) {
                Console.WriteLine();
            }
        }
        /// <summary>
        /// Toggles only the text. The copy button and the selection stay unchanged.
        /// </summary>
        void Harrypotter_tapped(object sender, EventArgs e) {
            l_harrypottertext.IsVisible = !l_harrypottertext.IsVisible; 
        }
        void Mcu_tapped(object sender, EventArgs e) {
            l_mcutest.IsVisible = !l_mcutest.IsVisible; 
        }
        /// <summary>
        /// Copies this label's text whatever the current selection is. The alert shows once the
        /// clipboard write has finished.
        /// </summary>
        async void harrypotter_tapped(object sender, EventArgs e) {
            await Clipboard.SetTextAsync(l_harrypottertext.Text);
            DependencyService.Get<IMessage>().ShortAlert("Copied to clipbaord");
        }
        async void mcu_tapped(object sender, EventArgs e) {
            await Clipboard.SetTextAsync(l_mcutest.Text);
            DependencyService.Get<IMessage>().ShortAlert("Copied to clipbaord");
        }
        async void tvd_tapped(object sender, EventArgs e) {
            await Clipboard.SetTextAsync(l_tvd.Text);
            DependencyService.Get<IMessage>().ShortAlert("Copied to clipbaord");
        }
        async void starwars_tapped(object sender, EventArgs e) {
            await Clipboard.SetTextAsync(l_starwars.Text);
            DependencyService.Get<IMessage>().ShortAlert("Copied to clipbaord");
        }
        /// <summary>
        /// The selection is set even when this tap hides the text. The button is hidden in that
        /// case, so it cannot be pressed.
        /// </summary>
        void tvdheader_tapped(object sender, EventArgs e) {
            l_tvd.IsVisible = !l_tvd.IsVisible;
            b_copytext.IsVisible = l_tvd.IsVisible;
            templateSelected = Template.TVD;
        }
        void TapGestureRecognizer_Tapped(object sender, EventArgs e) {
            l_starwars.IsVisible = !l_starwars.IsVisible;
            b_copytext.IsVisible = l_starwars.IsVisible;
            templateSelected = Template.StarWars;
        }
        void harrypotterheader_tapped(object sender, EventArgs e) {
            l_harrypottertext.IsVisible = !l_harrypottertext.IsVisible;
            b_copytext.IsVisible = l_harrypottertext.IsVisible;
            templateSelected = Template.HarryPotter;
        }
        void mcuheader_tapped(object sender, EventArgs e) {
            l_mcutest.IsVisible = !l_mcutest.IsVisible;
            b_copytext.IsVisible = l_mcutest.IsVisible;
            templateSelected = Template.MCU;
        }

        async void b_copytext_Clicked(object sender, System.EventArgs e) {
            // Tapping the Star Wars header and then the MCU header copies the MCU text here, even
            // if the Star Wars text is still visible.
            switch(templateSelected) {
                case Template.HarryPotter:
                    await Clipboard.SetTextAsync(l_harrypottertext.Text);                    
                    break;
                case Template.MCU:
                    await Clipboard.SetTextAsync(l_mcutest.Text);
                    break;
                case Template.TVD:
                    await Clipboard.SetTextAsync(l_tvd.Text);
                    break;
                case Template.StarWars:
                    await Clipboard.SetTextAsync(l_starwars.Text);
                    break;
                default:
                    DependencyService.Get<IMessage>().ShortAlert("No template selected");
                    return;
            }
            // Runs after every branch that copied a template.
            DependencyService.Get<IMessage>().ShortAlert("Copied to clipbaord");
        }
        enum Template {HarryPotter, MCU, TVD, StarWars, None}
    }
}
