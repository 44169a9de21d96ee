using UnityEngine;

/// <summary>
/// The end of the rig; its distance label is destroyed once the rig is in the water.
/// </summary>
public class endRig : MonoBehaviour
{
    public GameObject distanceLabelObject;
}
