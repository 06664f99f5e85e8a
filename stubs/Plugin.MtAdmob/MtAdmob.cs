// Stand-in for Plugin.MtAdmob, the ad service, which is neither served nor rebuilt here: it keeps
// the ad settings the app sets and gives a plain banner view that shows no ad.
using Xamarin.Forms;

namespace MarcTron.Plugin
{
    public static class AdsSettings
    {
        public static string InterstitialAdsId { get; set; }
        public static string BannerAdsId { get; set; }
        public static string RewardedAssId { get; set; }
        public static bool ShowTestAds { get; set; }
    }
}

namespace MarcTron.Plugin.Controls
{
    public class MTAdView : View
    {
        public static readonly BindableProperty AdsIdProperty = BindableProperty.Create(nameof(AdsId), typeof(string), typeof(MTAdView));

        public string AdsId
        {
            get => (string)GetValue(AdsIdProperty);
            set => SetValue(AdsIdProperty, value);
        }
    }
}
