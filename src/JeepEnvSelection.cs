/*
 * Chooses the environment for the GamePlay scene and loads that scene. Start hides SelectionScene
 * and immediately calls GreenEnvSelectButtonOnClick, so the green environment is chosen without
 * waiting for a click. The snow handler differs only in storing false in
 * EnviormentSetting.isGreenEnviorment.
 */
using UnityEngine;

public class JeepEnvSelection : MonoBehaviour
{
    public GameObject GreenEnv;
    public GameObject SnowEnv;

    public GameObject AutoSelection;
    public GameObject SelectionScene;
    public GameObject LoadingSpine;


	// Use this for initialization
	void Start ()
    {
        SelectionScene.SetActive(false);
        GreenEnvSelectButtonOnClick();
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void GreenEnvSelectButtonOnClick()
    { 
        

        // GetInt yields 0 when FreeMode was never saved, so that case also sets the environment
        // flag. Any other value loads GamePlay with whatever flag was set before.
        if(PlayerPrefs.GetInt("FreeMode")==0)
        {
            EnviormentSetting.isGreenEnviorment = true;
            Application.LoadLevel("GamePlay");
            LoadingSpine.SetActive(true);
        }
        else
        {
            Application.LoadLevel("GamePlay");

        }


        LoadingSpine.SetActive(true);
        
    }

    public void SnowEnvSelectButtonOnClick()
    {
        if (PlayerPrefs.GetInt("FreeMode") == 0)
        {
            EnviormentSetting.isGreenEnviorment = false;
            Application.LoadLevel("GamePlay");
            LoadingSpine.SetActive(true);
        }
        else
        {
            Application.LoadLevel("GamePlay");

        }


        LoadingSpine.SetActive(true);
    }

    public void CloseDialogue()
    {
           gameObject.SetActive(false);
    
    }
}
