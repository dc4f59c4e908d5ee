using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main menu: opens on the start dialog after the splash screen, and straight on the level list
/// when the player comes back from a level.
/// </summary>
public class LevelSelection : MonoBehaviour
{
    public GameObject pnStart;
    public GameObject pnLevels;
    public Button[] levelButtons;
    static bool showStart;

    public static void startDialog()
    {
        showStart = true;
    }

    void Start()
    {
        pnStart.SetActive(showStart);
        pnLevels.SetActive(!showStart);
        showStart = false;
        // Button i plays level i + 1, which can be chosen once it is unlocked.
        for (int i = 0; i < levelButtons.Length; i++)
        {
            levelButtons[i].interactable = i + 1 <= Preferences.Instance.LevelUnlock;
        }
    }

    //button event play
    public void btn_Play()
    {
        pnStart.SetActive(false);
        pnLevels.SetActive(true);
    }

    //button event level choice
    public void btn_Level(int level)
    {
        if (level <= Preferences.Instance.LevelUnlock)
        {
            Preferences.Instance.Level = level;
            Application.LoadLevel("LoadingScene");
        }
    }
}
