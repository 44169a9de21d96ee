/*
 * Keeps a saved list of species names and a matching saved array of best weights in PlayerPrefs,
 * then builds one leaderboard button per species. Start runs GetNames, GetRecords and LoadData in
 * that order. LoadData reads SpeciesRecords by each name's index, so it needs GetRecords to have
 * resized the saved array to the length of SpeciesNames first. Weights are ints shown through
 * fishWeightConversion.convert, and a weight of 0 means the species has not been caught.
 */
using I2.Loc;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DordevexFishRecords : MonoBehaviour
{
    public Text RecordsText;
    /// <summary>
    /// Best weight per species, lined up by index with SpeciesNames; 0 marks a species not yet
    /// caught.
    /// </summary>
    public int[] SpeciesRecords;
    /// <summary>
    /// Record i belongs to name i, so inserting or reordering names in the middle moves saved
    /// records onto other species, while appending at the end keeps them in place.
    /// </summary>
    public string[] SpeciesNames = new string[] { "Common Carp", "Mirror Carp", "Grass Carp", "Ghost Koi", "Catfish", "Sturgeon", "Pike", "Perch", "Bream", "Tench", "Zander", "Roach", "Rudd", "Barbel", "Chub", "Grayling", "Golden Tench", "Rainbow Trout", "Eel", "Crucian Carp" };
    public string NotCaughtText = "Never Caught";
    public bool DoLog = true;
    private string RecordsString = string.Empty;
    public GameObject ButtonPrefab;
    public Transform ButtonParent;
    public DordevexDisplayLeaderboard Leaderboard;
    /// <summary>
    /// Working list, filled only when the saved record array and SpeciesNames differ in length.
    /// </summary>
    public List<int> newWeights;
    void Start()
    {
        GetNames();
        GetRecords();
        LoadData();
    }

    public void GetNames()
    {
        if (!PlayerPrefs.HasKey("Species Names"))
        {
            PlayerPrefsX.SetStringArray("Species Names", SpeciesNames);
            if (DoLog)
            {
                Debug.Log("No Data found. Saving Species Names");
            }
        }
        else
        {
            string[] tempNames = PlayerPrefsX.GetStringArray("Species Names");

            // A saved name list that differs in length or in any position is overwritten with the
            // current names; the records array is left alone here.
            if (CheckSpeciesArrays(tempNames) == false)
            {
                PlayerPrefsX.SetStringArray("Species Names", SpeciesNames);
                if (DoLog)
                {
                    Debug.Log("Saved data different! Saving Species Names");
                }
            }
            else
            {
                if (DoLog)
                {
                    Debug.Log("Species Name Data found.");
                }
            }
        }
    }

    public void GetRecords()
    {
        if (!PlayerPrefs.HasKey("Species Records"))
        {
            SpeciesRecords = new int[SpeciesNames.Length];
            PlayerPrefsX.SetIntArray("Species Records", SpeciesRecords);
            if (DoLog)
            {
                Debug.Log("No Data found. Saving Species Records");
            }
        }
        else
        {
            SpeciesRecords = PlayerPrefsX.GetIntArray("Species Records");
            if (DoLog)
            {
                Debug.Log("Species Record Data found.");
            }
            // Example: 18 saved records and 20 names copy entries 0 to 17 and set 18 and 19 to 0;
            // 22 saved records keep the first 20 and drop the rest.
            if (SpeciesRecords.Length != SpeciesNames.Length)
            {
                // these arrays are different sizes
                // adjust the species weights record array
                newWeights = new List<int>(SpeciesNames.Length);

                for (int i = 0; i < SpeciesNames.Length; i++)
                {
                    if (i < SpeciesRecords.Length)
                    {
                        // The list holds exactly i items at this point, so Insert at i appends.
                        newWeights.Insert(i, SpeciesRecords[i]);
                    }
                    else
                    {
                        newWeights.Insert(i, 0);
                    }
                }
                SpeciesRecords = newWeights.ToArray();
                PlayerPrefsX.SetIntArray("Species Records", SpeciesRecords);

                if (DoLog)
                {
                    Debug.Log("Species Records Data adjusted for new species.");
                }
            }
        }
    }

    public void LoadData()
    {
        for (int i = 0; i < SpeciesNames.Length; i++)
        {
            // Both branches build the same button and set Species and Leaderboard; only the
            // label's weight text differs.
            if (SpeciesRecords[i] == 0)
            {
                GameObject newButton = Instantiate(ButtonPrefab, ButtonParent);
                var btn = newButton.GetComponent<DordevexSpeciesButton>();
                // Species names and NotCaughtText are passed to ScriptLocalization.Get as
                // localization keys.
                btn.ButtonText.text = string.Format("{0} - {1}", ScriptLocalization.Get(SpeciesNames[i]), ScriptLocalization.Get(NotCaughtText));
                btn.Species = SpeciesNames[i];
                btn.Leaderboard = Leaderboard;
            }
            else
            {
                GameObject newButton = Instantiate(ButtonPrefab, ButtonParent);
                var btn = newButton.GetComponent<DordevexSpeciesButton>();
                btn.ButtonText.text = string.Format("{0} - {1}", ScriptLocalization.Get(SpeciesNames[i]), fishWeightConversion.convert(SpeciesRecords[i]));
                btn.Species = SpeciesNames[i];
                btn.Leaderboard = Leaderboard;
            }
        }
    }

    /// <summary>
    /// Returns true only when both arrays have the same length and every position holds an equal
    /// string. A saved empty array against a non-empty name list returns false.
    /// </summary>
    bool CheckSpeciesArrays(string[] TempArray)
    {
        if (TempArray.Length != SpeciesNames.Length)
        {
            return false;
        }

        for (int i = 0; i < TempArray.Length; i++)
        {
            if (TempArray[i] != SpeciesNames[i])
            {
                return false;
            }
        }

        return true;
    }
}
