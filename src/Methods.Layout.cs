/*
 * Builds the page's view tree in code: theme-colored labels describing each method, three ad
 * banners kept in fields, and a home icon wired to HomeTapped.
 */
using System.Linq;
using Xamarin.Forms;

namespace ShiftingApp
{
    public partial class Methods : ContentPage
    {
        MarcTron.Plugin.Controls.MTAdView informationAd;
        MarcTron.Plugin.Controls.MTAdView informationAd2;
        MarcTron.Plugin.Controls.MTAdView informationAd3;

        /// <summary>
        /// Builds the page top to bottom; child add order is the on-screen order.
        /// </summary>
        private void InitializeComponent()
        {
            var stackLayout2 = new StackLayout();
            var scrollView = new ScrollView();
            var stackLayout = new StackLayout();

            Shell.SetNavBarIsVisible(this, false);
            this.SetAppThemeColor(BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));
            stackLayout2.SetAppThemeColor(VisualElement.BackgroundColorProperty, Color.White, Color.FromHex("#12122e"));
            scrollView.Margin = new Thickness(10, 0, 10, 0);

            var label = new Label();
            label.Text = "Methods";
            label.FontSize = 40;
            label.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            label.VerticalOptions = LayoutOptions.Start;
            label.Margin = new Thickness(0, 30, 0, 0);
            label.HorizontalOptions = LayoutOptions.CenterAndExpand;
            stackLayout.Children.Add(label);

            var line = new BoxView();
            line.SetAppThemeColor(BoxView.ColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            line.WidthRequest = 100;
            line.HeightRequest = 1;
            stackLayout.Children.Add(line);

            var note = new Label();
            note.Text = "Note:";
            note.FontAttributes = FontAttributes.Bold;
            note.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            stackLayout.Children.Add(note);

            var info = new Label();
            info.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            info.Text = "All methods are guidelines. This means you can change the method up as you like. You can even create your own by putting bits and pieces together from each method if you will. The methods are here to help, not to limit you. If you are a newbie, start with trying these methods one by one. Give yourself time to figure out what works best.";
            stackLayout.Children.Add(info);

            var advice = new Label();
            advice.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            advice.Text = "Meditation is always recommended before you shift";
            stackLayout.Children.Add(advice);

            var stackLayoutHor = new StackLayout();
            stackLayoutHor.Orientation = StackOrientation.Horizontal;
            var raven = new Label();
            raven.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            raven.Text = "RAVEN-METHOD";
            raven.FontSize = 22;
            stackLayoutHor.Children.Add(raven);
            
            var one = new Label();
            one.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            one.Text = "- SLEEP METHOD";
            one.FontSize = 16;
            one.Margin = new Thickness(0, 5, 0, 0);
            stackLayoutHor.Children.Add(one);
            stackLayout.Children.Add(stackLayoutHor);

            var two = new Label();
            two.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            two.Text = "- Being tired helps with this method";
            stackLayout.Children.Add(two);

            var three = new Label();
            three.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            three.Text = "- Listen to subliminals";
            stackLayout.Children.Add(three);

            var four = new Label();
            four.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            four.Text = "- Lay on your back in a starfish position, and make sure you're comfortable";
            stackLayout.Children.Add(four);

            var five = new Label();
            five.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            five.Text = "- Not to move can help but is not necessary";
            stackLayout.Children.Add(five);

            var five_2 = new Label();
            five_2.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            five_2.Text = "- Count from one to one hundred";
            stackLayout.Children.Add(five_2);

            var six = new Label();
            six.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            six.Text = "- Say affirmations like \"I have shifted\" between each number, or every ten numbers";
            stackLayout.Children.Add(six);

            var seven = new Label();
            seven.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            seven.Text = "- Visualise your DR, where will you wake up? Is there a certain smell?";
            stackLayout.Children.Add(seven);

            var eight = new Label();
            eight.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            eight.Text = "- If your thoughts start wandering, refocus on your DR";
            stackLayout.Children.Add(eight);

            var nine = new Label();
            nine.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            nine.Text = "- Once you get to one hundred, WITHOUT MOVING or OPENING YOUR EYES repeat affirmations (\"I am in my Desired Reality\"or \"I am\") until you fall asleep\"";
            stackLayout.Children.Add(nine);

            informationAd = new MarcTron.Plugin.Controls.MTAdView();
            informationAd.StyleId = "informationAd";
            informationAd.AdsId = "YOUR_ADMOB_AD_UNIT_ID_1";
            informationAd.HeightRequest = 50;
            stackLayout.Children.Add(informationAd);

            var stackLayoutHeartbeat = new StackLayout();
            stackLayoutHeartbeat.Orientation = StackOrientation.Horizontal;
            var heartbeat = new Label();
            heartbeat.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            heartbeat.Text = "HEARTBEAT-METHOD ";
            heartbeat.FontSize = 22;
            stackLayoutHeartbeat.Children.Add(heartbeat);

            var one_1 = new Label();
            one_1.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            one_1.Text = "- SLEEP METHOD";
            one_1.FontSize = 16;
            one_1.Margin = new Thickness(0, 5, 0, 0);
            stackLayoutHeartbeat.Children.Add(one_1);
            stackLayout.Children.Add(stackLayoutHeartbeat);

            var two_2 = new Label();
            two_2.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            two_2.Text = "- Find a Heartbeat Subliminal (e.g. on YouTube)";
            stackLayout.Children.Add(two_2);

            var three_3 = new Label();
            three_3.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            three_3.Text = "- Lay in your bed and close your eye";
            stackLayout.Children.Add(three_3);

            var four_4 = new Label();
            four_4.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            four_4.Text = "- Try and focus on the heartbeat before you move on to the next step";
            stackLayout.Children.Add(four_4);

            var five_5 = new Label();
            five_5.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            five_5.Text = "- Take in the sound of it and relax your muscles";
            stackLayout.Children.Add(five_5);

            var six_6 = new Label();
            six_6.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            six_6.Text = "- When you feel ready, start to visualise yourself lying on the chest of someone from your desired reality";
            stackLayout.Children.Add(six_6);

            var seven_7 = new Label();
            seven_7.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            seven_7.Text = "- If the audio stops keep your mind focused on your DR and your comfort character";
            stackLayout.Children.Add(seven_7);

            var eight_8 = new Label();
            eight_8.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            eight_8.Text = "- Imagine that the person you are lying on is asking if you are ready to go";
            stackLayout.Children.Add(eight_8);

            var nine_9 = new Label();
            nine_9.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            nine_9.Text = "- Start to see yourself taking their hand and being led to a door. This door takes you to your DR.";
            stackLayout.Children.Add(nine_9);

            var ten = new Label();
            ten.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            ten.Text = "- Take one last look at you sleeping self and assure yourself that you can always return and that you are safe";
            stackLayout.Children.Add(ten);

            var eleven = new Label();
            eleven.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            eleven.Text = "- Then step through the door with your comfort character and enter your desired reality";
            stackLayout.Children.Add(eleven);

            informationAd2 = new MarcTron.Plugin.Controls.MTAdView();
            informationAd2.StyleId = "informationAd2";
            informationAd2.AdsId = "YOUR_ADMOB_AD_UNIT_ID_2";
            informationAd2.HeightRequest = 50;
            stackLayout.Children.Add(informationAd2);

            var stackLayoutJulia = new StackLayout();
            stackLayoutJulia.Orientation = StackOrientation.Horizontal;
            var julia = new Label();
            julia.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            julia.Text = "JULIA-METHOD ";
            julia.FontSize = 22;
            stackLayoutJulia.Children.Add(julia);

            var twelve = new Label();
            twelve.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            twelve.Text = "- NON  SLEEP METHOD";
            twelve.FontSize = 16;
            twelve.Margin = new Thickness(0, 5, 0, 0);
            stackLayoutJulia.Children.Add(twelve);
            stackLayout.Children.Add(stackLayoutJulia);

            var thirteen = new Label();
            thirteen.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            thirteen.Text = "- Meditate - the longer the better";
            stackLayout.Children.Add(thirteen);

            var fourteen = new Label();
            fourteen.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            fourteen.Text = "- Repeat the words \"I am\" until you experience symptoms";
            stackLayout.Children.Add(fourteen);

            var fifteen = new Label();
            fifteen.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            fifteen.Text = "- Use affirmations to connect yourself to your DR, until you feel completely disconnected from your body";
            stackLayout.Children.Add(fifteen);

            var sixteen = new Label();
            sixteen.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            sixteen.Text = "- Now start visualising your DR, until you feel your surroundings shift.";
            stackLayout.Children.Add(sixteen);

            var seventeen = new Label();
            seventeen.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            seventeen.Text = "- Open your eyes when you feel ready.";
            stackLayout.Children.Add(seventeen);

            var stackLayoutIntent = new StackLayout();
            stackLayoutIntent.Orientation = StackOrientation.Horizontal;
            var intentM = new Label();
            intentM.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            intentM.Text = "INTENT-METHOD";
            intentM.FontSize = 22;
            stackLayoutIntent.Children.Add(intentM);

            var one_i = new Label();
            one_i.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            one_i.Text = "-   SLEEP METHOD";
            one_i.FontSize = 16;
            one_i.Margin = new Thickness(0, 5, 0, 0);
            stackLayoutIntent.Children.Add(one_i);
            stackLayout.Children.Add(stackLayoutIntent);

            var eighteen = new Label();
            eighteen.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            eighteen.Text = "- Set your intent, e.g. \"I intend to wake up in my DR\" and believe in it";
            stackLayout.Children.Add(eighteen);

            var nineteen = new Label();
            nineteen.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            nineteen.Text = "- Visualise yourself in your DR and your DR itself";
            stackLayout.Children.Add(nineteen);

            var twenty = new Label();
            twenty.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            twenty.Text = "- When you're close to falling asleep, repeat \"I intend to wake up in my DR\"";
            stackLayout.Children.Add(twenty);

            var twentyone = new Label();
            twentyone.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            twentyone.Text = "- As you fall asleep, think of your DR and of your intention belief you will wake up in your DR";
            stackLayout.Children.Add(twentyone);

            var twentytwo = new Label();
            twentytwo.SetAppThemeColor(Label.TextColorProperty, Color.FromHex("#5e5e5e"), Color.FromHex("#E7E7E7"));
            twentytwo.Text = "- When you wake up you should be in your DR";
            stackLayout.Children.Add(twentytwo);

            var home = new Frame();
            home.BackgroundColor = Color.Transparent;
            home.IsClippedToBounds = true;
            home.CornerRadius = 0;
            home.VerticalOptions = LayoutOptions.EndAndExpand;
            home.HorizontalOptions = LayoutOptions.Start;
            home.Margin = new Thickness(0, 0, 0, -20);
            var homeTapped = new TapGestureRecognizer();
            homeTapped.Tapped += HomeTapped;
            home.GestureRecognizers.Add(homeTapped);
            var imageHome = new Image();
            imageHome.SetOnAppTheme<ImageSource>(Image.SourceProperty, "Home_icon_light.png", "Home_icon_dark.png");
            imageHome.HeightRequest = 45;
            imageHome.WidthRequest = 45;
            imageHome.Margin = new Thickness(0, 20, 0, 0);
            imageHome.VerticalOptions = LayoutOptions.EndAndExpand;
            home.Content = imageHome;
            stackLayout.Children.Add(home);

            informationAd3 = new MarcTron.Plugin.Controls.MTAdView();
            informationAd3.StyleId = "informationAd3";
            informationAd3.AdsId = "YOUR_ADMOB_AD_UNIT_ID_3";
            informationAd3.HeightRequest = 50;
            stackLayout.Children.Add(informationAd3);

            scrollView.Content = stackLayout;
            stackLayout2.Children.Add(scrollView);
            Content = stackLayout2;
        }
    }
}
