/*
 * Stores an in-app purchase product id string on a scene object.
 */
using UnityEngine;

public class DordevexIapId : MonoBehaviour
{
    public string IapId;
}
