/*
 * Exposes parameterless public methods that each forward to one static AdInitializer call. UI
 * buttons can therefore trigger each ad placement, or show and hide the banner, without holding a
 * reference to AdInitializer. No state is kept between calls.
 */
using UnityEngine;

public class AdCallingTest : MonoBehaviour 
{
    public bool TestAdMobInter=true;
    public bool TestChartboost = true;
    public bool TestUnityAds = true;
	// Use this for initialization
	void Start () 
    {

	}

    public void ShowAppLovin()
    {
        AdInitializer.ShowAppLovinInterstetial();
    }

    public void ShowVungleAd()
    {
        AdInitializer.ShowVungleAd();
    }


    public void ShowAdColony()
    {
        AdInitializer.ShowAdColonyInterstetial();
    }

    public void ShowStartButtonPressAdd()
    {
        AdInitializer.ShowStartButtonPressAdd();
    }

    public void ShowGamePlayStartAdd()
    {
        AdInitializer.ShowGamePlayStartAdd();
    }

    public void ShowGamePausedAdd()
    {
        AdInitializer.ShowGamePausedAdd();
    }

    public void ShowGameCompleteScreenAdd()
    {
        AdInitializer.ShowGameCompleteScreenAdd();
    }

    public void ShowGameFaillScreenAdd()
    {
        AdInitializer.ShowGameFaillScreenAdd();
    }

    public void ShowBackToMainMenuScreenAdd()
    {
        AdInitializer.ShowBackToMainMenuScreenAdd();
    }

    public void ShowSelectionScreenEntredAd()
    {
        AdInitializer.ShowSelectionScreenEntredAd();
    }

    public void ShowGameStartedAdd()
    {
        AdInitializer.ShowGameStartedAdd();
    }

    /// <summary>
    /// Show and hide are separate calls, and nothing here tracks whether the banner is already
    /// visible, so repeated calls go straight through to AdInitializer.
    /// </summary>
    public void ShowBanner()
    {
        AdInitializer.ShowBannerView();
    }

    public void HideBanner()
    {
        AdInitializer.HideBannerView();
    }

    // Update is called once per frame
    void Update () 
    {
	
	}
}
