/*
 * Holds gameplay settings in one ScriptableObject reached through a private, lazily filled
 * Instance: level count, main menu scene name, Android product list and level-selection button
 * type. Static getters read from Instance. Instance setters write into Instance and then call
 * DirtyEditor, whose body is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using Sdkbox;

public class MASHGameplaySettings : ScriptableObject
{
	const string cbSettingsAssetName = "GameplaySettings";
	const string cbSettingsPath = "MASHAdsEditorUI/Resources";
	const string cbSettingsAssetExtension = ".asset";
	
	
	static MASHGameplaySettings instance;
	static MASHGameplaySettings Instance
	{
		get
		{
			if (instance == null)
			{
				// Loaded by name from a Resources folder. If that fails, a fresh in-memory object
				// keeping the field initializers is cached instead, so getTotalNoOfLevels then
				// returns 10 and getMAIN_MENU_NAME returns MainMenu.
				instance = Resources.Load(cbSettingsAssetName) as MASHGameplaySettings;
				
				if (instance == null)
				{

					instance = ScriptableObject.CreateInstance<MASHGameplaySettings>();
				}
			}
			return instance;
		}
	}

	
	public int TotalLevels = 10;

    public List<ProductDescription> androidProducts;

	[SerializeField]
	public Brand APPLICATION_UPLOAD_BRAND_ANDROID;


	[SerializeField]
	public string MAIN_MENU_NAME  = "MainMenu";

    public SelectionScreenButtonsType ButtonsTypeInLevelSelection;

    public int ButtonsTypeInLevelSelectionIndex;

    public void SetSelectionScreenButtonsType(SelectionScreenButtonsType t)
    {
        // Writes to the shared Instance, not to this object, so the static getters see the change
        // whichever reference the setter was called on.
        Instance.ButtonsTypeInLevelSelection = t;
        DirtyEditor();
    }

    public void SetAPPLICATION_UPLOAD_BRAND_ANDROID(Brand br)
	{
		Instance.APPLICATION_UPLOAD_BRAND_ANDROID = br;
		DirtyEditor();
	}


	public void SetMAIN_MENU_NAME(string id)
	{
		Instance.MAIN_MENU_NAME = id;
		DirtyEditor();
	}

	public static string getMAIN_MENU_NAME()
	{
		return Instance.MAIN_MENU_NAME;
	}

    public static int getButtonsTypeInLevelSelectionIndex()
    {

        // Returns the stored int as is; SetSelectionScreenButtonsType changes only the
        // ButtonsTypeInLevelSelection field.
        return Instance.ButtonsTypeInLevelSelectionIndex;
      
    }


    public static List<ProductDescription> getAndroidProducts()
    {

        // Returns the list object itself, so changes a caller makes to it alter the cached
        // settings.
        return Instance.androidProducts;
    }

    public static int getTotalNoOfLevels()
    {
        return Instance.TotalLevels;
    }
      
    public static Brand getAPPLICATION_UPLOAD_BRAND_ANDROID()
	{
		return Instance.APPLICATION_UPLOAD_BRAND_ANDROID;
	}

	static void DirtyEditor()
	{

	}


}
