// Stand-in for the ad layer: the ad networks are not rebuilt, so each call only reports its placement.
using UnityEngine;

public static class AdInitializer
{
    static void Show(string placement)
    {
        Debug.Log("Ad requested: " + placement);
    }

    public static void ShowAppLovinInterstetial() { Show("AppLovinInterstetial"); }
    public static void ShowVungleAd() { Show("VungleAd"); }
    public static void ShowAdColonyInterstetial() { Show("AdColonyInterstetial"); }
    public static void ShowStartButtonPressAdd() { Show("StartButtonPress"); }
    public static void ShowGamePlayStartAdd() { Show("GamePlayStart"); }
    public static void ShowGamePausedAdd() { Show("GamePaused"); }
    public static void ShowGameCompleteScreenAdd() { Show("GameCompleteScreen"); }
    public static void ShowGameFaillScreenAdd() { Show("GameFaillScreen"); }
    public static void ShowBackToMainMenuScreenAdd() { Show("BackToMainMenuScreen"); }
    public static void ShowSelectionScreenEntredAd() { Show("SelectionScreenEntred"); }
    public static void ShowGameStartedAdd() { Show("GameStarted"); }
    public static void ShowBannerView() { Show("BannerView"); }
    public static void HideBannerView() { Show("HideBannerView"); }
}
