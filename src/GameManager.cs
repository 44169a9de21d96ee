using UnityEngine;

/// <summary>
/// The scene's game manager; Instance is set when it wakes.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance;
    public GameObject FishReleasePosition;

    void Awake()
    {
        Instance = this;
    }
}
