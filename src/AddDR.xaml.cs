/*
 * A page for creating a DR: the user taps one of five animation frames and one of four icon
 * frames, then enters a name and a display name. Each tap stores the choice in a nullable field,
 * dims every frame in that group, then raises the tapped frame to full opacity. Create checks all
 * four inputs and rejects a name already in AboutPage.DRList. It then passes the DR to Save, adds
 * it to the list and pops the page. The create button and the header tap both run Create.
 */
using ShiftingApp.Views;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Animation = ShiftingApp.DR.Animation;

namespace ShiftingApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddDR : ContentPage
    {
        /// <summary>
        /// Stays null until an animation frame is tapped. Create will not build a DR while it is
        /// null, which is why the cast further down succeeds.
        /// </summary>
        Animation? _selectedAnimation;
        DR.Icon? _selectedIcon;

        public AddDR()
        {
            // Hides both the Shell bar and the NavigationPage bar, so the page has no system
            // header. Leaving the page relies on back_Tapped or on a successful Create.
            SetValue(Shell.NavBarIsVisibleProperty, false);
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
        }

        /// <summary>
        /// Creates the DR and switches back to the About page
        /// </summary>
        public async void Create()
        {
            string name = tb_name.Text;
            string displayedName = tb_displayedname.Text;
            // Every check runs instead of returning at the first failure, so each missing input
            // gets its own alert. With no icon and an empty name, for example, two alerts appear.
            bool isEverythingValid = true;

            if (_selectedAnimation == null)
            {
                DependencyService.Get<IMessage>().ShortAlert("No animation is selected");
                isEverythingValid = false;
            }
            if (_selectedIcon == null)
            {
                DependencyService.Get<IMessage>().ShortAlert("No icon is selected");
                isEverythingValid = false;
            }
            // IsNullOrEmpty lets whitespace-only text such as " " pass as a valid name.
            if (String.IsNullOrEmpty(name))
            {
                DependencyService.Get<IMessage>().ShortAlert("Name invalid");
                isEverythingValid = false;
            }
            if (String.IsNullOrEmpty(displayedName))
            {
                DependencyService.Get<IMessage>().ShortAlert("Display name invalid");
                isEverythingValid = false;
            }

            if (isEverythingValid)
            {
                // The duplicate check compares with ==, which is case-sensitive, so "Home" and
                // "home" may both exist. Returning here leaves the page open with its inputs
                // intact.
                if (AboutPage.DRList.Where(x => x.Name == name).Count() != 0)
                {
                    DependencyService.Get<IMessage>().ShortAlert("A DR with this name already exists ");
                    return;
                }
                // Both casts succeed because the null checks above must all pass before this
                // point.
                DR dr = new DR(name, (Animation)_selectedAnimation, displayedName, (DR.Icon)_selectedIcon);
                Save.SaveDRAsync(dr);
                // The list is updated before PopAsync, so it already holds the new DR when the
                // previous page reappears.
                AboutPage.DRList.Add(dr);
                await Navigation.PopAsync();
            }
        }

        //============================Click-Events==================================
        private async void Create_Tapped(object sender, EventArgs e)
        {
            Create();
        }
        private void Animation1_Tapped(object sender, EventArgs e)
        {
            _selectedAnimation = Animation.AcceptanceLetter;
            ChangeColorOfSelectedAnimations();
            // The frame is raised after ChangeColorOfSelectedAnimations runs; the reverse order
            // would dim the highlight straight away.
            f_11.Opacity = 1;
        }
        private void Animation2_Tapped(object sender, EventArgs e)
        {
            _selectedAnimation = Animation.MilleniumFalcon;
            ChangeColorOfSelectedAnimations();
            f_12.Opacity = 1;
        }
        private void Animation3_Tapped(object sender, EventArgs e)
        {
            _selectedAnimation = Animation.MysticFalls;
            ChangeColorOfSelectedAnimations();
            f_13.Opacity = 1;
        }
        /// <summary>
        /// Handler order differs from the numbering, but each handler pairs with its matching
        /// frame: Animation5 with f_15 and Animation4 with f_14.
        /// </summary>
        private void Animation5_Tapped(object sender, EventArgs e)
        {
            _selectedAnimation = Animation.ThorsHammer;
            ChangeColorOfSelectedAnimations();
            f_15.Opacity = 1;
        }
        private void Animation4_Tapped(object sender, EventArgs e)
        {
            _selectedAnimation = Animation.ShiftingSymbol;
            ChangeColorOfSelectedAnimations();
            f_14.Opacity = 1;
        }

        private void Icon1_Tapped(object sender, EventArgs e)
        {
            _selectedIcon = DR.Icon.Snake;
            ChangeColorOfSelectedIcons();
            // Icon handlers follow the same pattern: store the value, dim the group, then raise
            // the tapped frame.
            f_21.Opacity = 1;
        }
        private void Icon2_Tapped(object sender, EventArgs e)
        {
            _selectedIcon = DR.Icon.Wings;
            ChangeColorOfSelectedIcons();
            f_22.Opacity = 1;
        }
        private void Icon3_Tapped(object sender, EventArgs e)
        {
            _selectedIcon = DR.Icon.Hammer;
            ChangeColorOfSelectedIcons();
            f_23.Opacity = 1;
        }
        private void Icon4_Tapped(object sender, EventArgs e)
        {
            _selectedIcon = DR.Icon.ShiftingSymbol;
            ChangeColorOfSelectedIcons();
            f_24.Opacity = 1;
        }
        private void back_Tapped(object sender, EventArgs e)
        {
            Navigation.PopAsync();
        }
        //==========================================================================

        private void ChangeColorOfSelectedAnimations()
        {
            // Every animation frame gets 0.5 opacity; both DarkMode branches set the same value,
            // so the result does not depend on DataContainer.DarkMode.
            var list = new System.Collections.Generic.List<Frame>();
            list.Add(f_11);
            list.Add(f_12);
            list.Add(f_13);
            list.Add(f_14);
            list.Add(f_15);

            foreach (var v in list)
            {
                if (DataContainer.DarkMode)
                {
                    v.Opacity = 0.5;
                }
                else
                {
                    v.Opacity = 0.5;
                }
            }
        }

        private void ChangeColorOfSelectedIcons()
        {
            // Icon frames dim to 0.3, lower than the 0.5 used for animation frames.
            var list = new System.Collections.Generic.List<Frame>();
            list.Add(f_21);
            list.Add(f_22);
            list.Add(f_23);
            list.Add(f_24);
            foreach (var v in list)
            {
                if (DataContainer.DarkMode)
                {
                    v.Opacity = 0.3;
                }
                else
                {
                    v.Opacity = 0.3;
                }
            }
        }

        private void CreateHeaderTapped(object sender, EventArgs e)
        {
            Create();
        }
    }
}
