/*
 * Drives the in-game HUD panels. Message listeners added in Awake and removed in OnDestroy control
 * the tackle use-buttons panel. "GearSetUp" shows the panel and the leave-peg button, and
 * "GearPackedAway" hides the panel. "Playing Fish" hides the panel and "Normal" brings it back,
 * both only while gear is set up. ShowHideButtons sets each tackle button from purchases and the
 * equipment selection, and the other public methods show or hide the peg, catch-details and pause
 * panels.
 */
using UnityEngine;
using UnityEngine.UI;
using com.ootii.Messages;

public class DordevexGameGui : MonoBehaviour
{
    public GameObject PegPanel;
    public Text PegLabel;
    public GameObject PauseMenu;
    public GameObject CatchDetailsPanel;
    public GameObject EquipmentPanel;
    public GameObject WeatherPanel;

    [Header("Tackle Item Buttons")]
    public GameObject Rod1Button;
    public GameObject Rod2Button;
    public GameObject Rod3Button;
    public GameObject SpodButton;
    public GameObject MarkerButton;
    public GameObject BaitBoatButton;
    public GameObject UseButtonsPanel;
    public GameObject LeavePegButton;
    public GameObject RodJoystick;
    /// <summary>
    /// Pause flips only this flag and the menu's active state.
    /// </summary>
    private bool GamePaused;
    /// <summary>
    /// True between the "GearSetUp" and "GearPackedAway" messages. It keeps the fish-playing
    /// handlers from showing the panel when no gear is out.
    /// </summary>
    private bool GearSetUp;
    private DordevexEquipmentSelection EquipmentScript;
    private spawnGear SpawnGear;

    void Awake()
    {
        // Each listener must be matched by a RemoveListener in OnDestroy so the dispatcher does
        // not call into a destroyed object.
        MessageDispatcher.AddListener("GearSetUp", ShowAllUseButtons);
        MessageDispatcher.AddListener("GearPackedAway", HideAllUseButtons);
        MessageDispatcher.AddListener("Normal", NotPlayingFish);
        MessageDispatcher.AddListener("Playing Fish", PlayingFish);
        
    }

    void OnDestroy()
    {
        MessageDispatcher.RemoveListener("GearSetUp", ShowAllUseButtons);
        MessageDispatcher.RemoveListener("GearPackedAway", HideAllUseButtons);
        MessageDispatcher.RemoveListener("Normal", NotPlayingFish);
        MessageDispatcher.RemoveListener("Playing Fish", PlayingFish);
    }

    // Use this for initialization
    void Start ()
    {
        // initially hide the use Buttons panel
        // it gets shown when setting up gear
        if (UseButtonsPanel.activeInHierarchy)
        {
            UseButtonsPanel.SetActive(false);
        }
        // show equipment panel when lod loads
        EquipmentPanel.SetActive(true);
    }
	
    /// <summary>
    /// The rod 2, rod 3, spod and marker buttons each show only when the item is purchased and its
    /// toggle is on; for example, Rod3 purchased with its toggle off stays hidden. The bait boat
    /// button depends only on the None toggle, and the Rod1 button is not changed here.
    /// </summary>
    public void ShowHideButtons(DordevexEquipmentSelection script)
    {
        EquipmentScript = script;

        // do rod 2
        if (!SIS.DBManager.isPurchased("Rod2") || !EquipmentScript.Rod2Toggle.isOn)
        {
            Rod2Button.SetActive(false);
        }
        else
        {
            Rod2Button.SetActive(true);
        }

        // do rod 3
        if (!SIS.DBManager.isPurchased("Rod3") || !EquipmentScript.Rod3Toggle.isOn)
        {
            Rod3Button.SetActive(false);
        }
        else
        {
            Rod3Button.SetActive(true);
        }

        // do spod
        if (!SIS.DBManager.isPurchased("Spod") || !EquipmentScript.SpodToggle.isOn)
        {
            SpodButton.SetActive(false);
        }
        else
        {
            SpodButton.SetActive(true);
        }

        // do marker float
        if (!SIS.DBManager.isPurchased("Marker") || !EquipmentScript.MarkerToggle.isOn)
        {
            MarkerButton.SetActive(false);
        }
        else
        {
            MarkerButton.SetActive(true);
        }

        // do bait boat
        if (EquipmentScript.BaitBoatNoneToggle.isOn)
        {
            BaitBoatButton.SetActive(false);
        }
        else
        {
            BaitBoatButton.SetActive(true);
        }

        // Hidden until ShowAllUseButtons turns it back on after the "GearSetUp" message.
        LeavePegButton.SetActive(false);
    }

    public void ShowAllUseButtons(IMessage rMessage)
    {
        GearSetUp = true;
        if (!UseButtonsPanel.activeInHierarchy)
        {
            UseButtonsPanel.SetActive(true);
        }
        LeavePegButton.SetActive(true);
    }

    public void HideAllUseButtons(IMessage rMessage)
    {
        // Leaves LeavePegButton as it is; only the use-buttons panel is hidden.
        GearSetUp = false;
        if (UseButtonsPanel.activeInHierarchy)
        {
            UseButtonsPanel.SetActive(false);
        }
    }

    void PlayingFish(IMessage rMessage)
    {
        // Hides the use buttons while a fish is being played.
        if(GearSetUp == true && UseButtonsPanel.activeInHierarchy)
        {
            UseButtonsPanel.SetActive(false);
        }
    }

    void NotPlayingFish(IMessage rMessage)
    {
        if (GearSetUp == true && !UseButtonsPanel.activeInHierarchy)
        {
            UseButtonsPanel.SetActive(true);
        }
    }

    public void ShowPegPanel(string PegDetails)
    {
        PegLabel.text = PegDetails;
        PegPanel.SetActive(true);
    }

    public void HidePegPanel()
    {
        PegPanel.SetActive(false);
    }

    public void ShowCatchDetails()
    {
        CatchDetailsPanel.SetActive(true);
    }

    public void HideCatchDetails()
    {
        CatchDetailsPanel.SetActive(false);
    }

    /// <summary>
    /// Each call flips between paused and unpaused and shows or hides the menu to match.
    /// </summary>
    public void Pause()
    {
        if(GamePaused)
        {
            GamePaused = false;
            PauseMenu.SetActive(false);
        }
        else
        {
            GamePaused = true;
            PauseMenu.SetActive(true);
        }
    }
}
