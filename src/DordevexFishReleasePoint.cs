/*
 * Registers this object with the GameManager as the fish release position each time it is enabled,
 * but only if a GameManager instance exists.
 */
using UnityEngine;

public class DordevexFishReleasePoint : MonoBehaviour
{
    void OnEnable()
    {
        if (GameManager.Instance != null)
        {
            GameManager.Instance.FishReleasePosition = this.gameObject;
            Debug.Log("Set FishReleasePosition to gameobject at position: " + this.gameObject.transform.position);
        }
    }
}
