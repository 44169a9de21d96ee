using UnityEngine;
using UMA.CharacterSystem;

/// <summary>
/// Builds the angler's UMA character.
/// </summary>
public class DordevexLoadUMA : MonoBehaviour
{
    public DynamicCharacterAvatar Avatar;

    public void LoadUMA()
    {
        Avatar.BuildCharacter();
    }
}
