using UnityEngine;

/// <summary>
/// One level of the level grid: its number and the coin total that completes it.
/// </summary>
public class Level : MonoBehaviour
{
    public int LevelNumber;
    public int NoOfCoinsToComplete;
}
