/*
 * Holds per-platform identifiers and build values in one ScriptableObject reached through the
 * static Instance property. The first access loads the asset from a Resources folder, or otherwise
 * creates a blank in-memory object; every later access reuses whichever was cached. Static get
 * methods read from Instance. Instance Set methods write into Instance and then call DirtyEditor.
 */
using UnityEngine;

public class MASHSettings : ScriptableObject
{
    /// <summary>
    /// Resources.Load takes this name without folder or file extension, so the asset must carry
    /// exactly this name, space included, inside a Resources folder.
    /// </summary>
    const string cbSettingsAssetName = "MASH Ids";
    const string cbSettingsPath = "MASHAdsEditorUI/Resources";
    const string cbSettingsAssetExtension = ".asset";
	

    /// <summary>
    /// Cached result of the first Instance access. Being static, it is shared by every MASHSettings
    /// object and survives scene loads for the rest of the run.
    /// </summary>
    static MASHSettings instance;
    public static MASHSettings Instance
	{
        get
		{
            if (instance == null)
			{

                // The as cast gives null both when no asset has this name and when the asset found
                // is of another type.
                instance = Resources.Load(cbSettingsAssetName) as MASHSettings;
                if (instance == null)
				{
                    // This fallback lives in memory only, so values written to it through the
                    // setters are not saved to any asset and are lost after the run.
                    instance = ScriptableObject.CreateInstance<MASHSettings>();
                }
            }
            return instance;
        }
    }

    /// <summary>
    /// Android and iOS brands are kept in separate fields, each with its own setter and getter
    /// below.
    /// </summary>
    [SerializeField]
    public Brand APPLICATION_UPLOAD_BRAND_ANDROID;

    [SerializeField]
    public Brand APPLICATION_UPLOAD_BRAND_IOS;

    /// <summary>
    /// Stored and returned as plain strings; no setter checks the format of the value it receives.
    /// </summary>
    [SerializeField]
    public string ANDROID_PACKAGE = "ANDROID_PACKAGE";

    [SerializeField]
    public string NAME = "NAME";

    [SerializeField]
    public string BUNDLE_VERSION = "BUNDLE_VERSION";


    [SerializeField]
    public string FLURRY_API_ANDROID = "FLURRY_API_ANDROID";



    /// <summary>
    /// The only float setting; it keeps this initializer value whenever no asset was loaded.
    /// </summary>
    [SerializeField]
    public float AD_SHOW_DELAY = 60;



    //UnityAds
    [SerializeField]
    public string UNITY_ADS_ANDROID = "UNITY_ADS_ANDROID";


    /// <summary>
    /// Project ids are per platform; the iOS one is UNITY_PROJECT_ID_IOS further down.
    /// </summary>
    [SerializeField]
	public string UNITY_PROJECT_ID_ANDROID = "UNITY_PROJECT_ID_ANDROID";


    [SerializeField]
    public string AD_UNIT_ID_ANDROID = "AD_UNIT_ID_ANDROID";

    /// <summary>
    /// Kept apart from AD_UNIT_ID_ANDROID above, with its own accessors, so the two can hold
    /// different values.
    /// </summary>
    [SerializeField]
   public string AD_UNIT_ID_INTERSTETIAL_ANDROID = "AD_UNIT_ID_INTERSTETIAL_ANDROID";
    


    //VundleAds

    [SerializeField]
    public string VUNGLE_APP_ID_ANDROID = "VUNGLE_APP_ID_ANDROID";


    [SerializeField]
    public string VUNGLE_APP_ID_IOS = "VUNGLE_APP_ID_IOS";


    //Adcolony
    [SerializeField]
    public string ADCOLONY_APP_ID_ANDROID = "ADCOLONY_APP_ID_ANDROID";

    /// <summary>
    /// App ids and zone ids are four independent strings, one pair per platform; nothing ties a
    /// zone id to its app id.
    /// </summary>
    [SerializeField]
    public string ADCOLONY_APP_ID_IOS = "ADCOLONY_APP_ID_IOS";

    [SerializeField]
    public string ADCOLONY_APP_ZONE_ID_ANDROID = "ADCOLONY_APP_ZONE_ID_ANDROID";
   
    [SerializeField]
    public string ADCOLONY_APP_ZONE_ID_IOS = "ADCOLONY_APP_ZONE_ID_IOS";




    //INAPP
    [SerializeField]
    public string ANDROID_INAPP_KEY = "ANDROID_INAPP_KEY";


    //APPLE
    [SerializeField]
    public string IOS_APP_ID = "IOS_APP_ID";
   

    [SerializeField]
    public string FLURRY_API_IOS = "FLURRY_API_IOS";



    //UnityAds
    //IOS Adds
    [SerializeField]
    public string UNITY_ADS_IOS = "UNITY_ADS_IOS";


    [SerializeField]
	public string AD_UNIT_ID_IOS = "AD_UNIT_ID_IOS";


    [SerializeField]
	public string AD_UNIT_ID_INTERSTETIAL_IOS = "AD_UNIT_ID_INTERSTETIAL_IOS";


    [SerializeField]
	public string UNITY_PROJECT_ID_IOS = "UNITY_PROJECT_ID_IOS";



    // Analytics
    [SerializeField]
	public string GOOGLE_ANALYTICS_TRACKER_ID_IOS = "GOOGLE_ANALYTICS_TRACKER_ID_IOS";


    /// <summary>
    /// Like every field here, both tracker ids keep their initializer text when no asset is loaded
    /// and no setter has run.
    /// </summary>
    [SerializeField]
	public string GOOGLE_ANALYTICS_TRACKER_ID_ANDROID = "GOOGLE_ANALYTICS_TRACKER_ID_ANDROID";





    //Rate Us
    [SerializeField]
    public string RATE_US_WP8_URL = "RATE_US_WP8_URL";



   

    /// <summary>
    /// Writes through the static Instance rather than this object, so calling it on another
    /// MASHSettings reference still updates the shared settings.
    /// </summary>
    public void SetAPPLICATION_UPLOAD_BRAND_ANDROID(Brand br)
    {
        Instance.APPLICATION_UPLOAD_BRAND_ANDROID = br;
        DirtyEditor();
    }


    /// <summary>
    /// Static, so callers need no reference; the first getter call made in a run triggers the
    /// Resources lookup inside Instance.
    /// </summary>
    public static Brand getAPPLICATION_UPLOAD_BRAND_ANDROID()
    {

        return Instance.APPLICATION_UPLOAD_BRAND_ANDROID;
    }


    public void SetAPPLICATION_UPLOAD_BRAND_IOS(Brand br)
    {
        Instance.APPLICATION_UPLOAD_BRAND_IOS = br;
        DirtyEditor();
    }


    /// <summary>
    /// Returns the Brand as stored, which is whatever the loaded asset held or an earlier
    /// SetAPPLICATION_UPLOAD_BRAND_IOS call wrote in this run.
    /// </summary>
    public static Brand getAPPLICATION_UPLOAD_BRAND_IOS()
    {

        return Instance.APPLICATION_UPLOAD_BRAND_IOS;
    }

    /// <summary>
    /// Replaces the stored string outright, null and empty included, and getANDROID_PACKAGE then
    /// returns it unchanged.
    /// </summary>
    public void SetANDROID_PACKAGE(string id)
    {
        Instance.ANDROID_PACKAGE = id;
        DirtyEditor();
    }

    public static string getANDROID_PACKAGE()
    {
        return Instance.ANDROID_PACKAGE;
    }

    public void SetNAME(string id)
    {
        Instance.NAME = id;
        DirtyEditor();
    }

    public static string getNAME()
    {
        return Instance.NAME;
    }

    public void SetBUNDLE_VERSION(string id)
    {
        Instance.BUNDLE_VERSION = id;
        DirtyEditor();
    }

    public static string getBUNDLE_VERSION()
    {
        return Instance.BUNDLE_VERSION;
    }

    /// <summary>
    /// Stores any float it is given, zero and negatives included, with no clamping.
    /// </summary>
    public void SetAD_SHOW_DELAY(float delay)
    {
        Instance.AD_SHOW_DELAY = delay;
        DirtyEditor();
    }

    /// <summary>
    /// Returns 60 when no asset was found and no setter has run in this run.
    /// </summary>
    public static float getAD_SHOW_DELAY()
    {
        return Instance.AD_SHOW_DELAY;
    }

   





	public void SetFLURRY_API_ANDROID(string id)
	{
		Instance.FLURRY_API_ANDROID = id;
		DirtyEditor();
	}
	
	public static string getFLURRY_API_ANDROID()
	{
		return Instance.FLURRY_API_ANDROID;
	}




	/// <summary>
	/// Its getter, getUNITY_ADS_ANDROID, is placed further down, after the iOS project id getter.
	/// </summary>
	public void SetUNITY_ADS_ANDROID(string id)
	{
		Instance.UNITY_ADS_ANDROID = id;
		DirtyEditor();
	}
	

    public void SetUNITY_PROJECT_ID_ANDROID(string id)
    {
        Instance.UNITY_PROJECT_ID_ANDROID = id;
        DirtyEditor();
    }


    public void SetUNITY_PROJECT_ID_IOS(string id)
    {
        Instance.UNITY_PROJECT_ID_IOS = id;
        DirtyEditor();
    }


    public static string getUNITY_PROJECT_ID_ANDROID()
    {
        return Instance.UNITY_PROJECT_ID_ANDROID;
    }



    public void SetGOOGLE_ANALYTICS_TRACKER_ID_IOS(string id)
    {
        Instance.GOOGLE_ANALYTICS_TRACKER_ID_IOS = id;
        DirtyEditor();
    }

    public static string getGOOGLE_ANALYTICS_TRACKER_ID_IOS()
    {
        return Instance.GOOGLE_ANALYTICS_TRACKER_ID_IOS;
    }



    public void SetGOOGLE_ANALYTICS_TRACKER_ID_ANDROID(string id)
    {
        Instance.GOOGLE_ANALYTICS_TRACKER_ID_ANDROID = id;
        DirtyEditor();
    }

    public static string getGOOGLE_ANALYTICS_TRACKER_ID_ANDROID()
    {
        return Instance.GOOGLE_ANALYTICS_TRACKER_ID_ANDROID;
    }




	public static string getUNITY_PROJECT_ID_IOS()
	{
		return Instance.UNITY_PROJECT_ID_IOS;
	}

    public static string getUNITY_ADS_ANDROID()
    {
        return Instance.UNITY_ADS_ANDROID;
    }






    /// <summary>
    /// Setting this id leaves AD_UNIT_ID_INTERSTETIAL_ANDROID untouched; that field has its own
    /// setter.
    /// </summary>
    public void SetAD_UNIT_ID_ANDROID(string id)
    {
        Instance.AD_UNIT_ID_ANDROID = id;
        DirtyEditor();
    }

    public static string getAD_UNIT_ID_ANDROID()
    {
        return Instance.AD_UNIT_ID_ANDROID;
    }




  


    public void SetANDROID_INAPP_KEY(string id)
    {
        Instance.ANDROID_INAPP_KEY = id;
        DirtyEditor();
    }

    public static string getANDROID_INAPP_KEY()
    {
        return Instance.ANDROID_INAPP_KEY;
    }









    public void SetAD_UNIT_ID_INTERSTETIAL_ANDROID(string id)
    {
        Instance.AD_UNIT_ID_INTERSTETIAL_ANDROID = id;
        DirtyEditor();
    }

    public static string getAD_UNIT_ID_INTERSTETIAL_ANDROID()
    {
        return Instance.AD_UNIT_ID_INTERSTETIAL_ANDROID;
    }













    /// <summary>
    /// Zone id setters and the app id setters below are independent; setting a zone id does not
    /// check that any app id is set.
    /// </summary>
    public void SetADCOLONY_APP_ZONE_ID_ANDROID(string id)
    {
        Instance.ADCOLONY_APP_ZONE_ID_ANDROID = id;
        DirtyEditor();
    }

    public static string getADCOLONY_APP_ZONE_ID_ANDROID()
    {
        return Instance.ADCOLONY_APP_ZONE_ID_ANDROID;
    }




    public void SetADCOLONY_APP_ZONE_ID_IOS(string id)
    {
        Instance.ADCOLONY_APP_ZONE_ID_IOS = id;
        DirtyEditor();
    }

    public static string getADCOLONY_APP_ZONE_ID_IOS()
    {
        return Instance.ADCOLONY_APP_ZONE_ID_IOS;
    }



    public void SetADCOLONY_APP_ID_ANDROID(string id)
    {
        Instance.ADCOLONY_APP_ID_ANDROID = id;
        DirtyEditor();
    }

    public static string getADCOLONY_APP_ID_ANDROID()
    {
        return Instance.ADCOLONY_APP_ID_ANDROID;
    }




    public void SetADCOLONY_APP_ID_IOS(string id)
    {
        Instance.ADCOLONY_APP_ID_IOS = id;
        DirtyEditor();
    }

    public static string getADCOLONY_APP_ID_IOS()
    {
        return Instance.ADCOLONY_APP_ID_IOS;
    }
    





    public void SetVUNGLE_APP_ID_ANDROID(string id)
    {
        Instance.VUNGLE_APP_ID_ANDROID = id;
        DirtyEditor();
    }

    public static string getVUNGLE_APP_ID_ANDROID()
    {
        return Instance.VUNGLE_APP_ID_ANDROID;
    }





    public void SetVUNGLE_APP_ID_IOS(string id)
    {
        Instance.VUNGLE_APP_ID_IOS = id;
        DirtyEditor();
    }

    public static string getVUNGLE_APP_ID_IOS()
    {
        return Instance.VUNGLE_APP_ID_IOS;
    }




   


    public void SetIOS_APP_ID(string id)
    {
        Instance.IOS_APP_ID = id;
        DirtyEditor();
    }

    public static string getIOS_APP_ID()
    {
        return Instance.IOS_APP_ID;
    }
    



    public void SetFLURRY_API_IOS(string id)
    {
        Instance.FLURRY_API_IOS = id;
        DirtyEditor();
    }

    public static string getFLURRY_API_IOS()
    {
        return Instance.FLURRY_API_IOS;
    }






    public void SetUNITY_ADS_IOS(string id)
    {
        Instance.UNITY_ADS_IOS = id;
        DirtyEditor();
    }

    public static string getUNITY_ADS_IOS()
    {
        return Instance.UNITY_ADS_IOS;
    }


  



    public void SetAD_UNIT_ID_IOS(string id)
    {
        Instance.AD_UNIT_ID_IOS = id;
        DirtyEditor();
    }

    public static string getAD_UNIT_ID_IOS()
    {
        return Instance.AD_UNIT_ID_IOS;
    }





    public void SetAD_UNIT_ID_INTERSTETIAL_IOS(string id)
    {
        Instance.AD_UNIT_ID_INTERSTETIAL_IOS = id;
        DirtyEditor();
    }

    public static string getAD_UNIT_ID_INTERSTETIAL_IOS()
    {
        return Instance.AD_UNIT_ID_INTERSTETIAL_IOS;
    }




    /// <summary>
    /// Stores the text without checking that it is a well-formed URL.
    /// </summary>
    public void SetRATE_US_WP8_URL(string id)
    {
        Instance.RATE_US_WP8_URL = id;
        DirtyEditor();
    }

    public static string getRATE_US_WP8_URL()
    {
        return Instance.RATE_US_WP8_URL;
    }



    /// <summary>
    /// Every setter calls this, but its body is empty, so a setter's only effect is the field write
    /// itself.
    /// </summary>
    static void DirtyEditor()
    {

    }



}
