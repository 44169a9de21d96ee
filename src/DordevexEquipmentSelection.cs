using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The equipment choices read by DordevexGameGui.ShowHideButtons.
/// </summary>
public class DordevexEquipmentSelection : MonoBehaviour
{
    public Toggle Rod2Toggle;
    public Toggle Rod3Toggle;
    public Toggle SpodToggle;
    public Toggle MarkerToggle;
    public Toggle BaitBoatNoneToggle;
}
