/*
 * Home page that lists DRs and greets the user. The constructor empties the shared static DRList
 * and fills it in the background from Save.LoadDRs, skipping deleted entries. OnAppearing binds
 * the list, shows the user's name, a greeting and the time, then starts a timer that refreshes
 * them every minute. The timerGeneration counter, raised on each appearance and disappearance,
 * ends the timers that are no longer current. Tapping a DR frame marks that DR as selected and
 * navigates to DRPage with its name in the query string.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using ShiftingApp.Services;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using MarcTron.Plugin;
using Xamarin.Forms.Xaml;

namespace ShiftingApp.Views
{
    public partial class AboutPage : ContentPage
    {
        /// <summary>
        /// Static, so the list can be reached without a page instance; each new page replaces it.
        /// </summary>
        public static ObservableCollection<DR> DRList = new ObservableCollection<DR>();
        /// <summary>
        /// Reads the static field on every access, so it returns whatever collection DRList holds
        /// at that moment.
        /// </summary>
        public ObservableCollection<DR> bindingDR => DRList;

        public AboutPage()
        {
            // A new page starts from an empty list, so loading again does not duplicate entries
            // added by an earlier instance.
            DRList = new ObservableCollection<DR>();
            InitializeComponent();
            User.FirstTimeLogin = false;
            // The load runs on a worker thread without being awaited, so the constructor returns
            // before any item is added. Items are added to the bound collection on the main
            // thread, and a failure inside LoadDRs asks for the storage permissions there.
            Task.Run(async () =>
            {
                try
                {
                    foreach (DR dr in await Save.LoadDRs())
                    {
                        // Entries whose deleted flag is set are left out of the list.
                        if(dr.deleted == false)
                        {
                            Console.WriteLine(dr.Name);
                            // The collection is bound to the list view, so each Add is sent to the
                            // main thread.
                            Device.BeginInvokeOnMainThread(() => DRList.Add(dr));
                        }
                        
                    }
                }
                catch (Exception)
                {
                    // Any exception from loading or enumerating leads to the permission check;
                    // items added before the failure stay in the list.
                    Device.BeginInvokeOnMainThread(Save.CheckAndAskForPermissions);
                } 
            });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            //UPDATING UI

            lv_drs.ItemsSource = bindingDR;

            l_name.Text = User.Name; 

            lv_drs.IsVisible = true;

            DateTime dateTime = DateTime.Now;
            var hour = dateTime.Hour;

            // "hh:mm tt" gives a 12-hour time with AM/PM, so 14:05 is shown as "02:05 PM".
            string uhrzeit = $"{DateTime.Now:hh:mm tt}";
            string datum = $"{DateTime.Now:MMM d}";
            Greeting.Text = "Good " + Greetings(hour);
            l_datum.Text = $"it's currently {uhrzeit}, {DateTime.Now.Date.DayOfWeek} the {datum}";


            // Repeating Timer for Time and Date, one per appearance: it stops once the page
            // disappears or appears again.
            var generation = ++timerGeneration;
            Device.StartTimer(new TimeSpan(0, 0, 60), () =>
            {
                // Returning false stops the timer. A timer from an earlier appearance sees the
                // newer counter at its next tick, so it can run up to one more minute before it
                // stops.
                if (generation != timerGeneration) return false;
                uhrzeit = $"{DateTime.Now:hh:mm tt}";
                datum = $"{DateTime.Now:MMM d}";
                Device.BeginInvokeOnMainThread(() =>
                {
                    dateTime = DateTime.Now;
                    hour = dateTime.Hour;
                    Greeting.Text = "Good " + Greetings(hour);
                    l_datum.Text = $"it's currently {uhrzeit}, {DateTime.Now.Date.DayOfWeek} the {datum}";
                   
                });
                // Returning true makes Device.StartTimer schedule the next tick 60 seconds later.
                return true;
            });
        }

        int timerGeneration;

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Raising the counter makes the running timer stop at its next tick.
            timerGeneration++;
        }

        // Add DR Button

        async void AddDR_Tapped(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync(nameof(AddDR));

        }

        // Selecting DRs

        async void Frame_Tapped(object sender, EventArgs e)
        {
            Frame SelectedDRView = (Frame)sender;
            Label labelInFrame = (Label)SelectedDRView.Content;
            // The DR is matched by display name, so the label text must equal some DR's Name.
            // First throws when nothing matches, and when names are duplicated the first match is
            // used.
            DR coolDr = DRList.First(X => X.Name == labelInFrame.Text);

            UnselectAllDRs();
            // Selection is set only after all others are cleared, so at most one DR is marked
            // selected after the tap.
            DRList.First(X => X.Name == labelInFrame.Text).selected = true;

            // EscapeDataString keeps spaces, '&' or '?' in the name from breaking the query
            // string.
            await Shell.Current.GoToAsync($"{nameof(DRPage)}?name={Uri.EscapeDataString(coolDr.Name)}");

        }

        // Unselecting all DRs for new selection

        private void UnselectAllDRs()
        {
            for (int i = 0; i < DRList.Count; i++)
            {
                DRList[i].selected = false;
            }
        }

        /// <summary>
        /// Maps hours 5–11 to "Morning", 12–16 to "Afternoon", and both 17–23 and 0–4 to "Evening";
        /// an hour outside 0–23 returns "day". For example, hour 14 fails the first test and passes
        /// 12 &lt;= 14 &lt; 17, giving "Afternoon".
        /// </summary>
        public string Greetings(int hour)
        {
            string timeOfDay = "day";

            if (hour >= 5 && hour < 12)
            {
                timeOfDay = "Morning";
                return timeOfDay;
            }
            if (hour >= 12 && hour < 17)
            {
                timeOfDay = "Afternoon";
                return timeOfDay;
            }
            if (hour >= 17 && hour < 24)
            {
                timeOfDay = "Evening";
                return timeOfDay;
            }
            if (hour >= 0 && hour < 5)
            {
                timeOfDay = "Evening";
                return timeOfDay;
            }
            return timeOfDay;
        }
    }
}
