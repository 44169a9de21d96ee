using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A species' button on the records screen, filled in by DordevexFishRecords.
/// </summary>
public class DordevexSpeciesButton : MonoBehaviour
{
    public Text ButtonText;
    public string Species;
    public DordevexDisplayLeaderboard Leaderboard;
}
