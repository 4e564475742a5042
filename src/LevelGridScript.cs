using UnityEngine;

/// <summary>
/// The level grid. The level reached is kept in PlayerPrefs under "RechedLevel", so it outlives a
/// scene load and a restart; lastLevelNumber is the last level the grid holds.
/// </summary>
public class LevelGridScript : MonoBehaviour
{
    public GameObject gridObject;
    public static int lastLevelNumber;

    public static int rechedLevelNumber
    {
        get
        {
            return PlayerPrefs.GetInt("RechedLevel");
        }
        set
        {
            PlayerPrefs.SetInt("RechedLevel", value);
        }
    }

    void Awake()
    {
        lastLevelNumber = 0;
        foreach (Transform child in gridObject.transform)
        {
            Level level = child.GetComponent<Level>();
            if (level != null && level.LevelNumber > lastLevelNumber)
            {
                lastLevelNumber = level.LevelNumber;
            }
        }
    }
}
