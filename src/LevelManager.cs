using UnityEngine;

/// <summary>
/// Holds one root object per level in the GamePlay scene; only the chosen level stays active, so
/// only its scripts start.
/// </summary>
public class LevelManager : MonoBehaviour
{
    public GameObject[] Levels;

    void Awake()
    {
        for (int i = 0; i < Levels.Length; i++)
        {
            Levels[i].SetActive(i == Preferences.Instance.Level - 1);
        }
    }
}
