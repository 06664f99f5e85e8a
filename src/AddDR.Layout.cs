/*
 * Builds the Add DR page in code inside a scroll view: a header, a name entry, five tappable
 * animation rows, a displayed-name entry, four round icon buttons, and a back/Create footer. Small
 * factory methods create every label, entry and frame with light and dark theme values, and AddTap
 * wires each tappable view to its handler. InitializeComponent is the only place that assigns the
 * tb_* and f_* fields, so it must finish before any tap can reach a handler that reads them.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ShiftingApp
{
    public partial class AddDR : ContentPage
    {
        /// <summary>
        /// The two entries hold the typed name and displayed name; they stay null until
        /// InitializeComponent assigns them.
        /// </summary>
        CustomEntry tb_name;
        CustomEntry tb_displayedname;
        /// <summary>
        /// f_11 to f_15 are the five animation rows in page order, and f_21 to f_24 below are the
        /// round icon buttons in the bottom row.
        /// </summary>
        Frame f_11;
        Frame f_12;
        Frame f_13;
        Frame f_14;
        Frame f_15;
        Frame f_21;
        Frame f_22;
        Frame f_23;
        Frame f_24;

        /// <summary>
        /// Each pair is the light and dark theme value passed to SetAppThemeColor.
        /// </summary>
        static readonly Color TextLight = Color.FromHex("#5e5e5e");
        static readonly Color TextDark = Color.FromHex("#E7E7E7");
        static readonly Color FrameLight = Color.FromHex("#e7e7e7");
        static readonly Color FrameDark = Color.FromHex("#2a3756");

        #region Layout
        /// <summary>
        /// Builds the whole page in code and assigns the tb_* and f_* fields. Those fields must be
        /// set before any tap or Create handler runs.
        /// </summary>
        void InitializeComponent()
        {
            SetValue(Shell.NavBarIsVisibleProperty, false);

            var mainLayout = new StackLayout { HorizontalOptions = LayoutOptions.CenterAndExpand };
            mainLayout.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));

            var header = CreateLabel("Add DR", 28);
            header.VerticalOptions = LayoutOptions.Start;
            header.HorizontalOptions = LayoutOptions.Center;
            header.Margin = new Thickness(0, 30, 0, 0);
            AddTap(header, CreateHeaderTapped);
            mainLayout.Children.Add(header);

            var nameLabel = CreateLabel("Name", 20);
            nameLabel.HorizontalOptions = LayoutOptions.Center;
            nameLabel.Margin = new Thickness(0, 30, 0, 0);
            mainLayout.Children.Add(nameLabel);

            tb_name = CreateEntry("tb_name");
            mainLayout.Children.Add(CreateEntryFrame(tb_name, new Thickness(20, 0, 20, 0)));

            var animationLabel = CreateLabel("Select Animation", 20);
            animationLabel.VerticalOptions = LayoutOptions.Start;
            animationLabel.HorizontalOptions = LayoutOptions.Center;
            mainLayout.Children.Add(animationLabel);

            var label1 = CreateAnimationLabel("Acceptance Letter");
            label1.Margin = new Thickness(20, 0, 0, 0);
            f_11 = CreateAnimationFrame("f_11", "AcceptanceLetter_icon_light.png", "AcceptanceLetter_icon_dark.png", new Thickness(0, 2, 20, 2), label1, LayoutOptions.CenterAndExpand, Animation1_Tapped);
            mainLayout.Children.Add(f_11);

            var label2 = CreateAnimationLabel("Millenium Falcon");
            label2.Margin = new Thickness(20, 0, 0, 0);
            f_12 = CreateAnimationFrame("f_12", "MilleniumFalcon_icon_light.png", "MilleniumFalcon_icon_dark.png", new Thickness(0, 2, 20, 2), label2, LayoutOptions.Center, Animation2_Tapped);
            mainLayout.Children.Add(f_12);

            var label3 = CreateAnimationLabel("Mystic Falls");
            label3.Margin = new Thickness(0);
            label3.Padding = new Thickness(0, 0, 40, 0);
            f_13 = CreateAnimationFrame("f_13", "UpsideDown_icon_light", "UpsideDown_icon_dark.png", new Thickness(0, 2, 50, 2), label3, LayoutOptions.Center, Animation3_Tapped);
            mainLayout.Children.Add(f_13);

            var label4 = CreateAnimationLabel("Shifting Symbol");
            label4.Padding = new Thickness(30, 0, 0, 0);
            f_14 = CreateAnimationFrame("f_14", "Shifting_icon_light.png", "Shifting_icon_dark.png", new Thickness(0, 2, 20, 2), label4, LayoutOptions.Center, Animation4_Tapped);
            mainLayout.Children.Add(f_14);

            var label5 = CreateAnimationLabel("Thors Hammer");
            label5.Margin = new Thickness(20, 0, 0, 0);
            f_15 = CreateAnimationFrame("f_15", "ThorsHammer_icon_light.png", "ThorsHammer_icon_dark.png", new Thickness(-10, 2, 25, 2), label5, LayoutOptions.Center, Animation5_Tapped);
            mainLayout.Children.Add(f_15);

            var displayedNameLabel = CreateLabel("Displayed Name:", 20);
            displayedNameLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            displayedNameLabel.VerticalOptions = LayoutOptions.Start;
            mainLayout.Children.Add(displayedNameLabel);

            tb_displayedname = CreateEntry("tb_displayedname");
            mainLayout.Children.Add(CreateEntryFrame(tb_displayedname, new Thickness(10, 0, 10, 0)));

            var iconLabel = CreateLabel("Select Displayed Icon", 20);
            iconLabel.HorizontalOptions = LayoutOptions.CenterAndExpand;
            iconLabel.VerticalOptions = LayoutOptions.Start;
            mainLayout.Children.Add(iconLabel);

            f_21 = CreateIconFrame("f_21", "Slytherin_icon_light.png", "Slytherin_icon_dark.png", Icon1_Tapped);
            f_22 = CreateIconFrame("f_22", "Jedi_icon_light.png", "Jedi_icon_dark.png", Icon2_Tapped);
            f_23 = CreateIconFrame("f_23", "ThorsHammer_icon_light.png", "ThorsHammer_icon_dark.png", Icon3_Tapped);
            f_24 = CreateIconFrame("f_24", "Shifting_icon_light.png", "Shifting_icon_dark.png", Icon4_Tapped);

            var iconRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
                Children = { f_21, f_22, f_23, f_24 }
            };

            var backImage = new Image
            {
                HeightRequest = 80,
                WidthRequest = 20,
                Margin = new Thickness(20, 0, 0, 0)
            };
            backImage.SetOnAppTheme<ImageSource>(Image.SourceProperty, "Back_icon_light.png", "Back_icon_dark.png");
            AddTap(backImage, back_Tapped);

            var createLabel = CreateLabel("Create", 24);
            createLabel.VerticalOptions = LayoutOptions.Center;
            createLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
            createLabel.Margin = new Thickness(0, 0, 20, 0);
            AddTap(createLabel, Create_Tapped);

            var buttonRow = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Margin = new Thickness(0, 30, 0, 0),
                Children = { backImage, createLabel }
            };

            var bottomLayout = new StackLayout { Children = { iconRow, buttonRow } };
            mainLayout.Children.Add(bottomLayout);

            Content = new ScrollView { Content = mainLayout };
        }

        /// <summary>
        /// Every label on the page goes through here, so its text color always follows the app
        /// theme.
        /// </summary>
        Label CreateLabel(string text, double fontSize)
        {
            var label = new Label { Text = text, FontSize = fontSize };
            label.SetAppThemeColor(Label.TextColorProperty, TextLight, TextDark);
            return label;
        }

        /// <summary>
        /// Animation-row labels are size 20, centered vertically, and pushed toward the end of
        /// their row by EndAndExpand.
        /// </summary>
        Label CreateAnimationLabel(string text)
        {
            var label = CreateLabel(text, 20);
            label.VerticalTextAlignment = TextAlignment.Center;
            label.HorizontalOptions = LayoutOptions.EndAndExpand;
            return label;
        }

        /// <summary>
        /// styleId is only a tag on the entry. It is not read back in this class.
        /// </summary>
        CustomEntry CreateEntry(string styleId)
        {
            // The transparent background lets the rounded frame from CreateEntryFrame show through
            // as the field's border.
            var entry = new CustomEntry
            {
                StyleId = styleId,
                PlaceholderColor = Color.Transparent,
                BackgroundColor = Color.Transparent,
                HeightRequest = 40,
                WidthRequest = 500,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            entry.SetAppThemeColor(Entry.TextColorProperty, TextLight, TextDark);
            return entry;
        }

        /// <summary>
        /// The rounded frame, with radius 20 and clipping, is what the user sees as the text field;
        /// its theme background sits behind the transparent entry.
        /// </summary>
        Frame CreateEntryFrame(View content, Thickness margin)
        {
            var frame = new Frame
            {
                IsClippedToBounds = true,
                Padding = new Thickness(10, 0, 5, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = 20,
                Margin = margin,
                Content = content
            };
            frame.SetAppThemeColor(VisualElement.BackgroundColorProperty, FrameLight, FrameDark);
            return frame;
        }

        /// <summary>
        /// One selectable animation row: a 30-high icon followed by the label in a horizontal
        /// stack, inside a rounded frame with fixed 20-unit side margins; callers pass the icon
        /// margin and row alignment for each row.
        /// </summary>
        Frame CreateAnimationFrame(string styleId, string lightIcon, string darkIcon, Thickness iconMargin, Label label, LayoutOptions rowOptions, EventHandler tapped)
        {
            var icon = new Image
            {
                HeightRequest = 30,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Margin = iconMargin
            };
            icon.SetOnAppTheme<ImageSource>(Image.SourceProperty, lightIcon, darkIcon);

            var frame = new Frame
            {
                StyleId = styleId,
                Padding = new Thickness(0),
                IsClippedToBounds = true,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                CornerRadius = 20,
                Margin = new Thickness(20, 0, 20, 0),
                Content = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = rowOptions,
                    Children = { icon, label }
                }
            };
            frame.SetAppThemeColor(VisualElement.BackgroundColorProperty, FrameLight, FrameDark);
            // The recognizer is on the whole frame, so a tap on the icon, the label or the empty
            // space between them raises the same handler.
            AddTap(frame, tapped);
            return frame;
        }

        /// <summary>
        /// A round icon button; the tap handler sits on the frame, so the padding around the image
        /// is tappable too.
        /// </summary>
        Frame CreateIconFrame(string styleId, string lightIcon, string darkIcon, EventHandler tapped)
        {
            var icon = new Image
            {
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = 40,
                WidthRequest = 40
            };
            icon.SetOnAppTheme<ImageSource>(Image.SourceProperty, lightIcon, darkIcon);

            // A 40-unit image plus 10 padding on each side gives about 60 units, and a radius of
            // 120 exceeds half of that, which draws the frame as a circle.
            var frame = new Frame
            {
                StyleId = styleId,
                CornerRadius = 120,
                IsClippedToBounds = true,
                Padding = new Thickness(10),
                Content = icon
            };
            frame.SetAppThemeColor(VisualElement.BackgroundColorProperty, FrameLight, FrameDark);
            AddTap(frame, tapped);
            return frame;
        }

        /// <summary>
        /// Each call adds a separate recognizer, so calling this twice on one view raises the
        /// handler twice per tap.
        /// </summary>
        void AddTap(View view, EventHandler tapped)
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += tapped;
            view.GestureRecognizers.Add(tap);
        }
        #endregion
    }
}
