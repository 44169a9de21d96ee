using UnityEngine;

/// <summary>
/// Spawns the angler's gear at the peg.
/// </summary>
public class spawnGear : MonoBehaviour
{
}
