using UnityEngine;

/// <summary>
/// Hand targets and offsets on a fish, read by DordevexHoldFish.
/// </summary>
public class DordevexHandPositions : MonoBehaviour
{
    public GameObject FrontPosObject;
    public GameObject RearPosObject;
    public Vector3 FrontPosOffset;
    public Vector3 RearPosOffset;
}
