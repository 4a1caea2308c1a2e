using UnityEngine;

public class LoadCustomSceneOnStartWithSceneName : MonoBehaviour
{
    public ASyncSceneLoader Loader;
    public string SceneName = "MainMenu";
    // Use this for initialization
    void Start()
    {
        // SceneName comes from the inspector and defaults to MainMenu.
        Loader.DemoSceneLoadAsync(SceneName);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
