/*
 * When hiding is on, disables the canvas WaitTime seconds after frames with no touches and
 * re-enables it when a touch occurs. A saved "Hide GUI" value read at Start decides whether hiding
 * is on.
 */
using UnityEngine;
using UnityEngine.UI;

public class DordevexHideCanvas : MonoBehaviour
{
    public Canvas canvas;
    public float WaitTime = 60;
    public bool DoHide;
    int hideGuiValue;

    void Start()
    {
        // With no saved key, DoHide keeps its inspector value. A saved value of 1 turns hiding on,
        // and any other value turns it off.
        if (PlayerPrefs.HasKey("Hide GUI"))
        {
            hideGuiValue = PlayerPrefs.GetInt("Hide GUI");
            if (hideGuiValue == 1)
            {
                DoHide = true;
            }
            else
            {
                DoHide = false;
            }
        }
    }

	void Update ()
    {
        if (DoHide)
        {
            if (Input.touchCount == 0)
            {
                Invoke("HideUI", WaitTime);
            }
            else
            {
                // CancelInvoke clears every pending HideUI call, so a touch restarts the
                // countdown.
                CancelInvoke("HideUI");
                ShowUI();
            }
        }
	}

    void HideUI()
    {
        canvas.enabled = false;
    }

    void ShowUI()
    {
        canvas.enabled = true;
    }
}
