/*
 * In Awake, maps the chosen enum to Application.targetFrameRate: -1 for the platform default,
 * otherwise 30 or 60.
 */
using UnityEngine;

public class DordevexFrameRate : MonoBehaviour
{
    public enum Rate {PlatformDefault, Thirty, Sixty}
    public Rate FrameRate = Rate.Thirty;
    public bool DoLog = true;

    private int fps;

    void Awake()
    {
        switch (FrameRate)
        {
            case Rate.PlatformDefault:
                // Unity treats -1 as using the platform's default frame rate.
                fps = -1;
                break;
            case Rate.Thirty:
                fps = 30;
                break;
            case Rate.Sixty:
                fps = 60;
                break;
            default:
                break;
            
        }

        Application.targetFrameRate = fps;
        if (DoLog)
        {
            // Logs the enum name, for example "Thirty", rather than the numeric rate.
            Debug.Log(string.Format("Set target frame rate to {0}", FrameRate));
        }
    }
}
