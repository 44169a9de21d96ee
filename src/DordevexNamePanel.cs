using UnityEngine;

/// <summary>
/// The player's name panel, referenced by DordevexGameServices.
/// </summary>
public class DordevexNamePanel : MonoBehaviour
{
}
