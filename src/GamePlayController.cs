using UnityEngine;

/// <summary>
/// Ends the level: receives GameOver and FinalGameComplete from the race finish and the police.
/// </summary>
public class GamePlayController : MonoBehaviour
{
    public GameObject LevelFailedScreen;
    public GameObject LevelCompleteScreen;

    void GameOver()
    {
        LevelFailedScreen.SetActive(true);
        AdInitializer.ShowGameFaillScreenAdd();
    }

    void FinalGameComplete()
    {
        LevelCompleteScreen.SetActive(true);
        AdInitializer.ShowGameCompleteScreenAdd();
    }
}
