/*
 * Builds the footer view shown under the shell's flyout content, entirely in code rather than
 * XAML. A vertical stack holds a "Socials" heading, a horizontal row of three tappable icons
 * divided by two separator images, and an ad banner at the bottom. Colours and images switch
 * between light and dark variants with the app theme. Each icon's tap is routed to a handler on
 * the owning AppShell instance. The ad view is also registered by name in a scope attached to the
 * footer.
 */
using MarcTron.Plugin.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ShiftingApp
{
    public partial class AppShell
    {
        private sealed class SocialsFooterTemplate
        {
            /// <summary>
            /// Shell instance whose Discord, Instagram and TikTok tap handlers the icons are wired
            /// to.
            /// </summary>
            private readonly AppShell root;

            internal SocialsFooterTemplate(AppShell root)
            {
                this.root = root;
            }

            /// <summary>
            /// Every call builds a fresh, independent view tree and subscribes new gesture handlers
            /// to root; nothing is cached between calls. The result is returned as object, typed as
            /// the outer StackLayout.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var footer = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.Fill
                };
                // White in light theme, the dark hex in dark theme; the icon row repeats this pair
                // so it blends into the footer.
                footer.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));

                // Created before the other children so it can be registered in the name scope, but
                // added last so it sits below the icon row. EndAndExpand pushes it to the bottom
                // of any spare height in the footer.
                var adView = new MTAdView
                {
                    StyleId = "myAds",
                    VerticalOptions = LayoutOptions.EndAndExpand,
                    BackgroundColor = Color.Transparent,
                    HeightRequest = 100.0
                };
                adView.SetValue(MTAdView.AdsIdProperty, "ca-app-pub-0000000000000000/0000000000");

                // Attaching the scope to the footer lets a by-name lookup of "myAds" from within
                // this tree resolve the ad view; the registered name matches its StyleId.
                var nameScope = new NameScope();
                NameScope.SetNameScope(footer, nameScope);
                ((INameScope)nameScope).RegisterName("myAds", adView);

                var socialsLabel = new Label
                {
                    Text = "Socials",
                    FontSize = 20.0,
                    HorizontalOptions = LayoutOptions.Center,
                    Margin = new Thickness(0, 30, 0, 0)
                };
                socialsLabel.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
                footer.Children.Add(socialsLabel);

                var iconRow = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Center
                };
                iconRow.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));

                var discordImage = new Image
                {
                    Margin = new Thickness(0, 0, 20, 0),
                    HeightRequest = 45.0,
                    WidthRequest = 45.0
                };
                discordImage.SetOnAppTheme<ImageSource>(Image.SourceProperty, "discord_light.png", "discord_dark.png");
                var discordTap = new TapGestureRecognizer();
                discordTap.Tapped += root.Discord_tapped;
                discordImage.GestureRecognizers.Add(discordTap);
                iconRow.Children.Add(discordImage);

                // The -10 left margin cancels half of the Discord icon's 20 right margin, leaving
                // a net gap of 10. The second separator mirrors this: -10 on its right against
                // TikTok's 20 on its left.
                var firstSeparator = new Image
                {
                    Margin = new Thickness(-10, 0, 10, 0),
                    HeightRequest = 40.0,
                    WidthRequest = 40.0
                };
                firstSeparator.SetOnAppTheme<ImageSource>(Image.SourceProperty, "seperator_light", "seperator_Dark");
                iconRow.Children.Add(firstSeparator);

                var instagramImage = new Image
                {
                    HeightRequest = 40.0,
                    WidthRequest = 40.0
                };
                instagramImage.SetOnAppTheme<ImageSource>(Image.SourceProperty, "instagram_light.png", "instagram_dark.png");
                var instagramTap = new TapGestureRecognizer();
                instagramTap.Tapped += root.Instagram_tapped;
                instagramImage.GestureRecognizers.Add(instagramTap);
                iconRow.Children.Add(instagramImage);

                var secondSeparator = new Image
                {
                    Margin = new Thickness(10, 0, -10, 0),
                    HeightRequest = 40.0,
                    WidthRequest = 40.0
                };
                secondSeparator.SetOnAppTheme<ImageSource>(Image.SourceProperty, "seperator_light", "seperator_Dark");
                iconRow.Children.Add(secondSeparator);

                // At 35 units, slightly smaller than the 40-unit Instagram icon.
                var tiktokImage = new Image
                {
                    Margin = new Thickness(20, 0, 0, 0),
                    HeightRequest = 35.0,
                    WidthRequest = 35.0
                };
                tiktokImage.SetOnAppTheme<ImageSource>(Image.SourceProperty, "tiktok_light.png", "tiktok_dark.png");
                var tiktokTap = new TapGestureRecognizer();
                tiktokTap.Tapped += root.Tiktok_tapped;
                tiktokImage.GestureRecognizers.Add(tiktokTap);
                iconRow.Children.Add(tiktokImage);

                // Final child order is heading, icon row, then ad banner.
                footer.Children.Add(iconRow);
                footer.Children.Add(adView);
                return footer;
            }
        }
    }
}
