using UnityEngine;

/// <summary>
/// Shows a species' leaderboard; handed to each species button.
/// </summary>
public class DordevexDisplayLeaderboard : MonoBehaviour
{
}
