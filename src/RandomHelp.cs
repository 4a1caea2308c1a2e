/*
 * Rotates the Text on this object through random entries of texts every DelayPerText seconds. Each
 * change fades out, waits one second, then fades in with a new line.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class RandomHelp : MonoBehaviour
{
    public string[] texts;
    public float DelayPerText = 5;
    private Text Display;

    public HDK_UIFade Fade;

    int LastHelpIndex;
    // Use this for initialization
    void Start()
    {
        InvokeRepeating("ChangeText", DelayPerText, DelayPerText);
        Display = GetComponent<Text>();
        Fade = GetComponent<HDK_UIFade>();

        // -1 matches no index, so the first SetText may pick any entry.
        LastHelpIndex = -1;
        SetText();
    }

    void ChangeText()
    {
        Fade.FadeOut();

        Invoke("FadeTextIn", 1);
    }

    void FadeTextIn()
    {
        Fade.FadeIn();

        SetText();
    }

    int GetRandomHelpIndex()
    {
        int rand = Random.Range(0, texts.Length);
        // Rejects a repeat of LastHelpIndex, except when texts holds a single entry and no other
        // pick exists.
        while (rand == LastHelpIndex && texts.Length != 1)
        {
            rand = Random.Range(0, texts.Length);

        }

        return rand;
    }

    void SetText()
    {
        LastHelpIndex = GetRandomHelpIndex();

        Display.text = texts[LastHelpIndex];
    }

    // Update is called once per frame
    void Update()
    {

    }
}
