/*
 * Code-behind for the app's Shell. It registers the named routes that the flyout handlers later
 * navigate to, and binds the shell to itself so the XAML can reach User, Name and IsOwned. Flyout
 * taps lead to page navigation, a light/dark theme toggle, short toast alerts, or external links.
 * Alerts come from the IMessage service obtained through DependencyService. All link handlers
 * share one helper that turns browser failures into an alert.
 */
using System;
using ShiftingApp.Views;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace ShiftingApp
{
    public partial class AppShell : Shell
    {
        private User _user;

        public User User
        {
            get { return _user; }
            // Notifies bindings to User only; bindings to Name are not told when the User object
            // is replaced.
            set { _user = value; OnPropertyChanged(nameof(User)); }
        }

        public string Name
        {
            get
            {
                return User.Name;
            }
            set
            {
                // Writes through to the current User object, then notifies bindings to Name.
                User.Name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public AppShell()
        {
            InitializeComponent();
            // Binding the shell to itself lets the XAML bind directly to the properties declared
            // here.
            this.BindingContext = this;

            // Each route name maps a relative GoToAsync string to a page type. Handlers below,
            // such as the ones using "Methods" or "CreatePassword", depend on these strings
            // matching exactly.
            Routing.RegisterRoute(nameof(AboutPage), typeof(AboutPage));
            Routing.RegisterRoute(nameof(AddDR), typeof(AddDR));
            Routing.RegisterRoute(nameof(DRPage), typeof(DRPage));
            Routing.RegisterRoute(nameof(DiaryPage), typeof(DiaryPage));
            Routing.RegisterRoute("DiarySelectedPage", typeof(SelectedDiaryPage));
            Routing.RegisterRoute("DesiredScenarioPage", typeof(DesiredScenarioPage));
            Routing.RegisterRoute("CharacterPage", typeof(CharactersPage));
            Routing.RegisterRoute("SelectedCharacterPage", typeof(SelectedCharacter));
            Routing.RegisterRoute("ScriptPage", typeof(ScriptPage));
            Routing.RegisterRoute("CreateUsernamePage", typeof(CreateUsername));
            Routing.RegisterRoute("CreatePassword", typeof(CreatePassword));
            Routing.RegisterRoute("InputPassword", typeof(InputPassword));
            Routing.RegisterRoute("Methods", typeof(Methods));
            Routing.RegisterRoute("Templates", typeof(Templates));
            Routing.RegisterRoute("Information", typeof(Information));
            Routing.RegisterRoute("WhatIsShifting", typeof(WhatIsShifting));

            // Sets the application's main page to a new AboutPage as the last step of
            // construction.
            Application.Current.MainPage = new AboutPage();
        }

      

        async void OnMenuItemClicked(object sender, EventArgs e)
        {
            // The leading double slash makes this an absolute route, so the shell goes to that
            // route instead of pushing onto the current stack.
            await Current.GoToAsync("//LoginPage");
        }

        async void Home_Clicked(object sender, EventArgs e)
        {
            // Closes the flyout first so the page left after popping is visible.
            Shell.Current.FlyoutIsPresented = false;
            // Pops the navigation stack up to ten times, awaiting each pop before the next.
            for(int i=0; i<10; i++)
            {
                await Navigation.PopAsync();
            }
   
        }

        async void Name_Clicked(object sender, EventArgs e)
        {
            await Current.GoToAsync("CreateUsernamePage");
        }

        async void Methods_Tapped(object sender, EventArgs e)
        {
            await Current.GoToAsync("Methods");
        }

        async void Templates_Tapped(object sender, EventArgs e)
        {
            await Current.GoToAsync("Templates");
        }

        async void ChangePassword_Tapped(object sender, EventArgs e)
        {
            await Current.GoToAsync("CreatePassword");
        }




        protected override void OnAppearing()
        {  
            base.OnAppearing();
        }

        bool _isOwned = false;
        /// <summary>
        /// Plain property with no change notification, so bindings are not told when it is set.
        /// </summary>
        public bool IsOwned { get { return _isOwned; } set { _isOwned = value; } }

        private void Switch_Toggled(object sender, ToggledEventArgs e)
        {
            // The requested theme is read once, outside the main-thread callback. Dark maps to
            // Light; Light, Unspecified and any other value map to Dark.
            var currentTheme = Application.Current.RequestedTheme;
            // The theme change is queued onto the main thread because it restyles the UI.
            Device.BeginInvokeOnMainThread(() =>
            {
                switch (currentTheme)
                {
                    case OSAppTheme.Unspecified:
                        {
                            Application.Current.UserAppTheme = OSAppTheme.Dark;
                            break;
                        }
                    case OSAppTheme.Dark:
                        {
                            Application.Current.UserAppTheme = OSAppTheme.Light;
                            break;
                        }
                    case OSAppTheme.Light:
                        {
                            Application.Current.UserAppTheme = OSAppTheme.Dark;
                            break;
                        }
                    default:
                        {
                            Application.Current.UserAppTheme = OSAppTheme.Dark;
                            break;
                        }
                }
            });
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            DependencyService.Get<IMessage>().ShortAlert("Coming soon!");
        }

        async void Information_Tapped(object sender, EventArgs e)
        {
            await Current.GoToAsync("Information");
        }

        async void Discord_tapped(object sender, EventArgs e)
        {
            // social_links is async void and is not awaited here, so this handler returns before
            // the browser opens.
            social_links("https://discord.com/invite/EXAMPLE");
        }

        async void social_links(string link)
        {
            try
            {
                // SystemPreferred lets the platform choose its preferred browser presentation for
                // the link.
                await Browser.OpenAsync(link, BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception)
            {
                // Any exception from opening the browser is caught here and shown as a short
                // alert, so it never escapes this async void method.
                DependencyService.Get<IMessage>().ShortAlert("Could not open link in Browser!");
            }
        }


        void Instagram_tapped(object sender, EventArgs e)
        {
            // Reuses the shared helper, so a failure shows the same alert as the other link
            // handlers.
            social_links("https://www.instagram.com/example_account/");
        }

        void Tiktok_tapped(object sender, EventArgs e)
        {
            social_links("https://www.tiktok.com/@example_account?");
        }
    }
}
