// Stand-in for the HDK UI fade plug-in: moves its object's CanvasGroup alpha toward 1 or 0.
using UnityEngine;

public class HDK_UIFade : MonoBehaviour
{
    public bool TextIn, TextOut;

    public void FadeIn()
    {
        TextOut = false;
        TextIn = true;
    }

    public void FadeOut()
    {
        TextIn = false;
        TextOut = true;
    }

    void Update()
    {
        CanvasGroup group = GetComponent<CanvasGroup>();
        if (group == null || TextIn == TextOut)
            return;
        float step = Time.deltaTime;
        group.alpha = System.Math.Clamp(group.alpha + (TextIn ? step : -step), 0f, 1f);
    }
}
