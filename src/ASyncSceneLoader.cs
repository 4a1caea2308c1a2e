/*
 * Shows a loading screen and loads a scene asynchronously by name. DemoSceneLoadAsync resets the
 * percentage, shows the loading UI and starts CompleteDemoLoading, which waits one second and then
 * starts the load into async. From then on Update prints the percentage each frame, while the
 * coroutine fills LoadingScaleImage.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class ASyncSceneLoader : MonoBehaviour
{
    public Animation CircleLoadingEffect;
    public HDK_UIFade BlackGui;
    public HDK_UIFade LoadingScreen;

    public GameObject LoadingScaleImage;
    public Text LoadingPercentage;

    AsyncOperation async;
    // Use this for initialization
    void Start()
    {
    }
    public void DemoSceneLoadAsync(string scene)
    {
        LoadingPercentage.text = "0";

        LoadingScreen.gameObject.SetActive(true);

        // WaitForSeconds below runs on scaled time, so with timeScale left at 0 the one-second
        // wait would never end.
        Time.timeScale = 1;

        CircleLoadingEffect.Play();

        BlackGui.TextOut = false;
        BlackGui.TextIn = true;

        StartCoroutine(CompleteDemoLoading(scene));
    }

    IEnumerator CompleteDemoLoading(string scene)
    {
        LoadingScreen.gameObject.GetComponent<CanvasGroup>().blocksRaycasts = true;

        LoadingScreen.TextOut = false;
        LoadingScreen.TextIn = true;

        yield return new WaitForSeconds(1f);

        async = SceneManager.LoadSceneAsync(scene, LoadSceneMode.Single);
        async.allowSceneActivation = true;
       

        while (!async.isDone)
        {
            if(LoadingScaleImage != null)
            {
                // Offset by 0.1 so the bar reads full once progress reaches 0.9: 0.9 + 0.1 = 1.0
                // fill.
                LoadingScaleImage.GetComponent<Image>().fillAmount = async.progress + 0.1f;
            }

            // The coroutine stops here at 0.9; Update keeps reading async after that.
            if (async.progress >= 0.9f)
            {
                break;
            }

            yield return null;
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (async != null)
        {
            // Progress is truncated to a whole percent, so 0.456 becomes 45.
            LoadingPercentage.text = ((int)(async.progress *100)).ToString();
        }
    }
}
