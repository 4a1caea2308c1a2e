/*
 * Cycles through Objects, keeping one randomly chosen entry active at a time. Start deactivates
 * them all, shows a first pick and schedules ChangeGameObject every DelayPerGameObject seconds.
 * Each change fades out, then 1.5 seconds later fades back in and swaps to a new random object.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class RandomGameObjectEnabler : MonoBehaviour
{
    public GameObject[] Objects;
    public float DelayPerGameObject = 5;

    public HDK_UIFade Fade;

    int LastGameObjectIndex;
    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < Objects.Length; i++)
        {
            Objects[i].SetActive(false);
        }

        InvokeRepeating("ChangeGameObject", DelayPerGameObject, DelayPerGameObject);
        // Replaces any Fade assigned in the Inspector with the component found on this GameObject.
        Fade = GetComponent<HDK_UIFade>();

        LastGameObjectIndex = -1;
        SetGameObject();
    }

    void ChangeGameObject()
    {
        Fade.FadeOut();

        Invoke("FadeGameObjectIn", 1.5f);
    }

    void FadeGameObjectIn()
    {
        Fade.FadeIn();

        SetGameObject();
    }

    int GetRandomGameObjectIndex()
    {
        int rand = Random.Range(0, Objects.Length);
        // Re-rolls until the pick differs from the last one. With a single object a repeat is
        // allowed, which keeps this loop from spinning forever.
        while (rand == LastGameObjectIndex && Objects.Length != 1)
        {
            rand = Random.Range(0, Objects.Length);

        }

        return rand;
    }

    void SetGameObject()
    {
        // LastGameObjectIndex starts at -1, so the first call has nothing to hide.
        if (LastGameObjectIndex >= 0 && LastGameObjectIndex < Objects.Length)
        {
            Objects[LastGameObjectIndex].SetActive(false);
        }

        LastGameObjectIndex = GetRandomGameObjectIndex();

        Objects[LastGameObjectIndex].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
