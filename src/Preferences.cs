using UnityEngine;

/// <summary>
/// The player's progress, kept in PlayerPrefs: Level is the level being played (1-based) and
/// LevelUnlock the highest level the player may choose. Both read 1 until set.
/// </summary>
public class Preferences
{
    public static Preferences Instance = new Preferences();

    public int Level
    {
        get { return PlayerPrefs.GetInt("Level", 1); }
        set { PlayerPrefs.SetInt("Level", value); }
    }

    public int LevelUnlock
    {
        get { return PlayerPrefs.GetInt("LevelUnlock", 1); }
        set { PlayerPrefs.SetInt("LevelUnlock", value); }
    }
}
