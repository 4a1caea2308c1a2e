/*
 * Keeps the coin total in static fields that other scripts change directly. Those scripts then
 * raise coinsReset or coinsMinus so that the next Update shows the signed amount in a popup. The
 * total is saved to PlayerPrefs only while the popup animator is in its Finished state.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneyHandler : MonoBehaviour
{
    /// <summary>
    /// coinsAdd and coinsSub only feed the popup text, so a caller must change coins itself as
    /// well.
    /// </summary>
    public static int coins, coinsAdd, coinsSub;
    public Animator CoinsText;
    public Text CoinsTextAnim;
    public GameObject coinsAnim, DropObj;
    public static bool coinsReset;
    public static bool coinsMinus;

    // Start is called before the first frame update
    void Start()
    {
        // Seeds the key with 0 on the first run, so GetInt below reads a stored value.
        if (!PlayerPrefs.HasKey("Coins"))
            PlayerPrefs.SetInt("Coins", 0);

        coins = PlayerPrefs.GetInt("Coins");
        coinsReset = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (coinsReset)
        {
            coinsAnim.SetActive(true);
            CoinsTextAnim.text = "+" + coinsAdd;
            coinsReset = false;
        }
        if (coinsMinus)
        {
            coinsAnim.SetActive(true);
            CoinsTextAnim.text = "-" + coinsSub;
            coinsMinus = false;
        }
        // This check is true on every frame the state holds, so the save and the log repeat until
        // the animator leaves Finished.
        if (CoinsText.GetCurrentAnimatorStateInfo(0).IsName("Finished"))
        {
            coinsAnim.SetActive(false);
            PlayerPrefs.SetInt("Coins", coins);
            Debug.Log("Money earned:" + coins);
        }
    }

}
