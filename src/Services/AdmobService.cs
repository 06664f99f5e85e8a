/*
 * Assigns the interstitial, banner and rewarded ad unit IDs to the plugin's static AdsSettings and
 * turns test ads off; App calls it at startup.
 */
using MarcTron.Plugin;

namespace ShiftingApp.Services
{
    public static class AdmobService
    {
        public static void OnInitializeCompleted()
        {
            AdsSettings.InterstitialAdsId = "ca-app-pub-0000000000000000/0000000000";
            AdsSettings.BannerAdsId = "ca-app-pub-0000000000000000/0000000001";
            AdsSettings.RewardedAssId = "ca-app-pub-0000000000000000/0000000002"; 
            AdsSettings.ShowTestAds = false;
        }
    }
}
