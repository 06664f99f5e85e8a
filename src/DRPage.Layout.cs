/*
 * Builds the DR page in code: an icon and name header, nine themed tappable tiles, and a
 * home/delete footer.
 */
#pragma warning disable 1591

namespace ShiftingApp {
    using Xamarin.Forms;


    public partial class DRPage : ContentPage {
        private Image i_icon;
        private Label l_name;
        private Label l_displayname;
        private Image i_script;

        private void InitializeComponent() {
            var backgroundLight = Color.White;
            var backgroundDark = Color.FromHex("#12122e");
            var textLight = Color.FromHex("#5e5e5e");
            var textDark = Color.FromHex("#E7E7E7");

            this.Title = "DRPage";
            this.SetAppThemeColor(VisualElement.BackgroundColorProperty, backgroundLight, backgroundDark);
            Shell.SetNavBarIsVisible(this, false);

            var rootLayout = new StackLayout {
                Margin = new Thickness(0, 30, 0, 0),
            };
            rootLayout.SetAppThemeColor(VisualElement.BackgroundColorProperty, backgroundLight, backgroundDark);

            // Header with icon, name and display name
            var headerLayout = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 20, 0, 0),
            };
            headerLayout.SetAppThemeColor(VisualElement.BackgroundColorProperty, backgroundLight, backgroundDark);
            i_icon = new Image {
                WidthRequest = 50,
                HeightRequest = 50,
            };
            headerLayout.Children.Add(i_icon);
            var headerTextLayout = new StackLayout();
            l_name = new Label {
                HorizontalOptions = LayoutOptions.Center,
                Text = "Test",
                FontSize = 24,
            };
            l_name.SetAppThemeColor(Label.TextColorProperty, textLight, textDark);
            headerTextLayout.Children.Add(l_name);
            l_displayname = new Label {
                FontSize = 24,
                Text = "Display Name",
            };
            l_displayname.SetAppThemeColor(Label.TextColorProperty, textLight, textDark);
            headerTextLayout.Children.Add(l_displayname);
            headerLayout.Children.Add(headerTextLayout);
            rootLayout.Children.Add(headerLayout);

            var tilesLayout = new StackLayout {
                Margin = new Thickness(0, 30, 0, 0),
                HorizontalOptions = LayoutOptions.Center,
            };

            // First row: script, diary, scenarios
            var firstRowLayout = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.Center,
            };

            var scriptFrame = new Frame {
                CornerRadius = 20,
                Padding = new Thickness(0),
                IsClippedToBounds = true,
                Margin = new Thickness(10, 10, 0, 0),
            };
            scriptFrame.SetAppThemeColor(Frame.BorderColorProperty, textLight, textDark);
            scriptFrame.SetAppThemeColor(VisualElement.BackgroundColorProperty, backgroundLight, backgroundDark);
            var scriptTap = new TapGestureRecognizer();
            scriptTap.Tapped += Script_Tapped;
            scriptFrame.GestureRecognizers.Add(scriptTap);
            var scriptLayout = new StackLayout {
                VerticalOptions = LayoutOptions.Center,
            };
            i_script = new Image {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 110,
                HeightRequest = 80,
            };
            i_script.SetOnAppTheme<ImageSource>(Image.SourceProperty, "script_icon_light", "script_icon_dark");
            scriptLayout.Children.Add(i_script);
            var scriptLabel = new Label {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = 18,
                Text = "Script",
            };
            scriptLabel.SetAppThemeColor(Label.TextColorProperty, textLight, textDark);
            scriptLayout.Children.Add(scriptLabel);
            scriptFrame.Content = scriptLayout;
            firstRowLayout.Children.Add(scriptFrame);

            var diaryFrame = new Frame {
                CornerRadius = 20,
                Padding = new Thickness(0),
                IsClippedToBounds = true,
                Margin = new Thickness(10, 10, 0, 0),
            };
            diaryFrame.SetAppThemeColor(Frame.BorderColorProperty, textLight, textDark);
            diaryFrame.SetAppThemeColor(VisualElement.BackgroundColorProperty, backgroundLight, backgroundDark);
            var diaryTap = new TapGestureRecognizer();
            diaryTap.Tapped += Diary_Tapped;
            diaryFrame.GestureRecognizers.Add(diaryTap);
            var diaryLayout = new StackLayout {
                VerticalOptions = LayoutOptions.Center,
            };
            var diaryImage = new Image {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 110,
                HeightRequest = 80,
            };
            diaryImage.SetOnAppTheme<ImageSource>(Image.SourceProperty, "Diary_icon_light", "Diary_icon_dark");
            diaryLayout.Children.Add(diaryImage);
            var diaryLabel = new Label {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = 18,
                Text = "Diary",
            };
            diaryLabel.SetAppThemeColor(Label.TextColorProperty, textLight, textDark);
            diaryLayout.Children.Add(diaryLabel);
            diaryFrame.Content = diaryLayout;
            firstRowLayout.Children.Add(diaryFrame);

            var scenariosFrame = new Frame {
                CornerRadius = 20,
                Padding = new Thickness(0),
                IsClippedToBounds = true,
                Margin = new Thickness(10, 10, 10, 0),
            };
            scenariosFrame.SetAppThemeColor(Frame.BorderColorProperty, textLight, textDark);
            scenariosFrame.SetAppThemeColor(VisualElement.BackgroundColorProperty, backgroundLight, backgroundDark);
            var scenariosTap = new TapGestureRecognizer();
            scenariosTap.Tapped += DesiredRealities_Tapped;
            scenariosFrame.GestureRecognizers.Add(scenariosTap);
            var scenariosLayout = new StackLayout {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
            };
            var scenariosImage = new Image {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 110,
                HeightRequest = 80,
            };
            scenariosImage.SetOnAppTheme<ImageSource>(Image.SourceProperty, "DesiredScenarios_icon_light", "DesiredScenarios_icon_dark");
            scenariosLayout.Children.Add(scenariosImage);
            var scenariosLabel = new Label {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                FontSize = 18,
                Text = "Scenarios",
                LineBreakMode = LineBreakMode.WordWrap,
                Margin = new Thickness(0, 0, 0, 5),
            };
            scenariosLabel.SetAppThemeColor(Label.TextColorProperty, textLight, textDark);
            scenariosLayout.Children.Add(scenariosLabel);
            scenariosFrame.Content = scenariosLayout;
            firstRowLayout.Children.Add(scenariosFrame);
            tilesLayout.Children.Add(firstRowLayout);

            // Second row: characters, relations, rooms
            var secondRowLayout = new StackLayout {
                Orientation = StackOrientation.Horizontal,
            };

            var charactersFrame = new Frame {
                Opacity = 0.5,
                CornerRadius = 20,
                Padding = new Thickness(0),
                IsClippedToBounds = true,
                Margin = new Thickness(10, 15, 0, 0),
            };
            charactersFrame.SetAppThemeColor(Frame.BorderColorProperty, textLight, textDark);
            charactersFrame.SetAppThemeColor(VisualElement.BackgroundColorProperty, backgroundLight, backgroundDark);
            var charactersTap = new TapGestureRecognizer();
            charactersTap.Tapped += Characters_Tapped;
            charactersFrame.GestureRecognizers.Add(charactersTap);
            var charactersLayout = new StackLayout {
                VerticalOptions = LayoutOptions.Center,
            };
            var charactersImage = new Image {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 110,
                HeightRequest = 80,
            };
            charactersImage.SetOnAppTheme<ImageSource>(Image.SourceProperty, "Characters_icon_light", "Characters_icon_dark");
            charactersLayout.Children.Add(charactersImage);
            var charactersLabel = new Label {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = 18,
                Text = "Characters",
                Margin = new Thickness(0, 0, 0, 5),
            };
            charactersLabel.SetAppThemeColor(Label.TextColorProperty, textLight, textDark);
            charactersLayout.Children.Add(charactersLabel);
            charactersFrame.Content = charactersLayout;
            secondRowLayout.Children.Add(charactersFrame);

            var relationshipFrame = new Frame {
                Opacity = 0.5,
                CornerRadius = 20,
                Padding = new Thickness(0),
                IsClippedToBounds = true,
                Margin = new Thickness(10, 15, 0, 0),
            };
            relationshipFrame.SetAppThemeColor(Frame.BorderColorProperty, textLight, textDark);
            relationshipFrame.SetAppThemeColor(VisualElement.BackgroundColorProperty, backgroundLight, backgroundDark);
            var relationshipTap = new TapGestureRecognizer();
            relationshipTap.Tapped += Relationship_Tapped;
            relationshipFrame.GestureRecognizers.Add(relationshipTap);
            var relationshipLayout = new StackLayout {
                VerticalOptions = LayoutOptions.Center,
            };
            var relationshipImage = new Image {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 110,
                HeightRequest = 80,
            };
            relationshipImage.SetOnAppTheme<ImageSource>(Image.SourceProperty, "Relationship_icon_light", "Relationship_icon_dark");
            relationshipLayout.Children.Add(relationshipImage);
            var relationshipLabel = new Label {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = 18,
                Text = "Relations",
                Margin = new Thickness(0, 0, 0, 5),
            };
            relationshipLabel.SetAppThemeColor(Label.TextColorProperty, textLight, textDark);
            relationshipLayout.Children.Add(relationshipLabel);
            relationshipFrame.Content = relationshipLayout;
            secondRowLayout.Children.Add(relationshipFrame);

            var roomDesignFrame = new Frame {
                Opacity = 0.5,
                CornerRadius = 20,
                Padding = new Thickness(0),
                IsClippedToBounds = true,
                Margin = new Thickness(10, 15, 0, 0),
            };
            roomDesignFrame.SetAppThemeColor(Frame.BorderColorProperty, textLight, textDark);
            roomDesignFrame.SetAppThemeColor(VisualElement.BackgroundColorProperty, backgroundLight, backgroundDark);
            var roomDesignTap = new TapGestureRecognizer();
            roomDesignTap.Tapped += RoomDesign_Tapped;
            roomDesignFrame.GestureRecognizers.Add(roomDesignTap);
            var roomDesignLayout = new StackLayout {
                VerticalOptions = LayoutOptions.Center,
            };
            var roomDesignImage = new Image {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 110,
                HeightRequest = 80,
            };
            roomDesignImage.SetOnAppTheme<ImageSource>(Image.SourceProperty, "RoomDesign_icon_light", "RoomDesign_icon_dark");
            roomDesignLayout.Children.Add(roomDesignImage);
            var roomDesignLabel = new Label {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = 18,
                Text = "Rooms",
                Margin = new Thickness(0, 0, 0, 5),
            };
            roomDesignLabel.SetAppThemeColor(Label.TextColorProperty, textLight, textDark);
            roomDesignLayout.Children.Add(roomDesignLabel);
            roomDesignFrame.Content = roomDesignLayout;
            secondRowLayout.Children.Add(roomDesignFrame);
            tilesLayout.Children.Add(secondRowLayout);

            // Third row: appearance, closet, subliminals
            var thirdRowLayout = new StackLayout {
                Orientation = StackOrientation.Horizontal,
            };

            var appearanceFrame = new Frame {
                Opacity = 0.5,
                CornerRadius = 20,
                Padding = new Thickness(0),
                IsClippedToBounds = true,
                Margin = new Thickness(10, 15, 0, 0),
            };
            appearanceFrame.SetAppThemeColor(Frame.BorderColorProperty, textLight, textDark);
            appearanceFrame.SetAppThemeColor(VisualElement.BackgroundColorProperty, backgroundLight, backgroundDark);
            var appearanceTap = new TapGestureRecognizer();
            appearanceTap.Tapped += Appearance_Tapped;
            appearanceFrame.GestureRecognizers.Add(appearanceTap);
            var appearanceLayout = new StackLayout {
                VerticalOptions = LayoutOptions.Center,
            };
            var appearanceImage = new Image {
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 110,
                HeightRequest = 80,
            };
            appearanceImage.SetOnAppTheme<ImageSource>(Image.SourceProperty, "Appearance_icon_light", "Appearance_icon_dark");
            appearanceLayout.Children.Add(appearanceImage);
            var appearanceLabel = new Label {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = 18,
                Text = "Appearance",
            };
            appearanceLabel.SetAppThemeColor(Label.TextColorProperty, textLight, textDark);
            appearanceLayout.Children.Add(appearanceLabel);
            appearanceFrame.Content = appearanceLayout;
            thirdRowLayout.Children.Add(appearanceFrame);

            var closetFrame = new Frame {
                Opacity = 0.5,
                CornerRadius = 20,
                Padding = new Thickness(0),
                IsClippedToBounds = true,
                Margin = new Thickness(10, 15, 0, 0),
            };
            closetFrame.SetAppThemeColor(Frame.BorderColorProperty, textLight, textDark);
            closetFrame.SetAppThemeColor(VisualElement.BackgroundColorProperty, backgroundLight, backgroundDark);
            var closetTap = new TapGestureRecognizer();
            closetTap.Tapped += Closet_Tapped;
            closetFrame.GestureRecognizers.Add(closetTap);
            var closetLayout = new StackLayout {
                VerticalOptions = LayoutOptions.Center,
            };
            var closetImage = new Image {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 110,
                HeightRequest = 80,
            };
            closetImage.SetOnAppTheme<ImageSource>(Image.SourceProperty, "Closet_icon_light", "Closet_icon_dark");
            closetLayout.Children.Add(closetImage);
            var closetLabel = new Label {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = 18,
                Text = "Closet",
            };
            closetLabel.SetAppThemeColor(Label.TextColorProperty, textLight, textDark);
            closetLayout.Children.Add(closetLabel);
            closetFrame.Content = closetLayout;
            thirdRowLayout.Children.Add(closetFrame);

            var subliminalsFrame = new Frame {
                Opacity = 0.5,
                CornerRadius = 20,
                Padding = new Thickness(0),
                IsClippedToBounds = true,
                Margin = new Thickness(10, 15, 0, 0),
            };
            subliminalsFrame.SetAppThemeColor(Frame.BorderColorProperty, textLight, textDark);
            subliminalsFrame.SetAppThemeColor(VisualElement.BackgroundColorProperty, backgroundLight, backgroundDark);
            var subliminalsTap = new TapGestureRecognizer();
            subliminalsTap.Tapped += Subliminals_Tapped;
            subliminalsFrame.GestureRecognizers.Add(subliminalsTap);
            var subliminalsLayout = new StackLayout {
                VerticalOptions = LayoutOptions.Center,
            };
            var subliminalsImage = new Image {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = 110,
                HeightRequest = 80,
            };
            subliminalsImage.SetOnAppTheme<ImageSource>(Image.SourceProperty, "Subliminals_icon_light", "Subliminals_icon_dark");
            subliminalsLayout.Children.Add(subliminalsImage);
            var subliminalsLabel = new Label {
                HorizontalOptions = LayoutOptions.Center,
                FontSize = 18,
                Text = "Subliminals",
            };
            subliminalsLabel.SetAppThemeColor(Label.TextColorProperty, textLight, textDark);
            subliminalsLayout.Children.Add(subliminalsLabel);
            subliminalsFrame.Content = subliminalsLayout;
            thirdRowLayout.Children.Add(subliminalsFrame);
            tilesLayout.Children.Add(thirdRowLayout);
            rootLayout.Children.Add(tilesLayout);

            // Footer with home button and delete link
            var footerLayout = new StackLayout {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.EndAndExpand,
            };
            var homeFrame = new Frame {
                BackgroundColor = Color.Transparent,
                IsClippedToBounds = true,
                CornerRadius = 0,
            };
            var homeTap = new TapGestureRecognizer();
            homeTap.Tapped += Home_Tapped;
            homeFrame.GestureRecognizers.Add(homeTap);
            var homeImage = new Image {
                HeightRequest = 45,
                WidthRequest = 45,
            };
            homeImage.SetOnAppTheme<ImageSource>(Image.SourceProperty, "Home_icon_light.png", "Home_icon_dark.png");
            homeFrame.Content = homeImage;
            footerLayout.Children.Add(homeFrame);

            var deleteLabel = new Label {
                Text = "delete",
                FontSize = 18,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 30, 20, 0),
            };
            deleteLabel.SetAppThemeColor(Label.TextColorProperty, textLight, textDark);
            var deleteTap = new TapGestureRecognizer();
            deleteTap.Tapped += DeleteTappedAsync;
            deleteLabel.GestureRecognizers.Add(deleteTap);
            footerLayout.Children.Add(deleteLabel);
            rootLayout.Children.Add(footerLayout);

            this.Content = rootLayout;
        }
    }
}

#pragma warning restore 1591
