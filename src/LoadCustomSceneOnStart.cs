using UnityEngine;

public class LoadCustomSceneOnStart : MonoBehaviour
{
    public ASyncSceneLoader Loader;
    // Use this for initialization
    void Start()
    {
        // The scene name must be stored under this key before this scene starts.
        Loader.DemoSceneLoadAsync(PlayerPrefs.GetString("MASHSceneToLoadName"));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
