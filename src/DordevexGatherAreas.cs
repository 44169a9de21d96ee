using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Static lists of feeding areas and underwater hookbaits shared by all fish.
/// </summary>
public class DordevexGatherAreas : MonoBehaviour
{
    public static GameObject[] CoverAreas, GravelAreas, WeedAreas, SiltAreas;
    public static List<GameObject> LoosefeedAreas;
    public static List<GameObject> Hookbaits;
    private static GameObject[] GatheredLoosefeed;
    public static GameObject BaitRod1, BaitRod2, BaitRod3;
    public bool DoLog;
    public float UpdateInterval = 10;

    // Use this for initialization
    void Awake ()
    {
        BaitRod1 = null;
        BaitRod2 = null;
        BaitRod3 = null;

        // A list, unlike the tagged arrays, so AddLoosefeedObject can append feed thrown at run
        // time.
        LoosefeedAreas = new List<GameObject>();
        
        CoverAreas = GameObject.FindGameObjectsWithTag("Cover Area");

        GravelAreas = GameObject.FindGameObjectsWithTag("Gravel Area");

        WeedAreas = GameObject.FindGameObjectsWithTag("Weed Area");

        SiltAreas = GameObject.FindGameObjectsWithTag("Silt Area");

        GatheredLoosefeed = GameObject.FindGameObjectsWithTag("Loose Feed Area");

        for (int i = 0; i < GatheredLoosefeed.Length; i++)
        {
            LoosefeedAreas.Add(GatheredLoosefeed[i]);
        }

        BaitWaterTest();
    }

    /// <summary>
    /// Needs Awake to have run first, or the list is null.
    /// </summary>
    public static void AddLoosefeedObject(GameObject loosefeed)
    {
        LoosefeedAreas.Add(loosefeed);
        Debug.Log("Added a loosefeed to the list");
    }

    /// <summary>
    /// Rebuilds the hookbait list and schedules itself again every UpdateInterval seconds.
    /// </summary>
    public void BaitWaterTest()
    {
        // update a list of baits that are in the water
        if (DoLog)
        {
            Debug.Log("Checking for underwater hookbaits...");
        }

        Hookbaits = new List<GameObject>();
        

        // is Bait Rod 1 set?
        if (BaitRod1 != null)
        {
            // is it a hookbait?
            if (BaitRod1.tag == "Hookbait")
            {
                // test if it is underwater
                float yPos = BaitRod1.transform.position.y;
                // A y of 0 or less is taken as underwater.
                if (yPos <= 0)
                {
                    // it is underwater
                    Hookbaits.Add(BaitRod1);
                }
            }
        }
        // is Bait Rod 2 set?
        if(BaitRod2 != null)
        {
            // is it a hookbait?
            if (BaitRod2.tag == "Hookbait")
            {
                // test if it is underwater
                float yPos = BaitRod2.transform.position.y;
                {
                    if (yPos <= 0)
                    {
                        // it is underwater
                        Hookbaits.Add(BaitRod2);
                    }
                }
            }
        }

        // is Bait Rod 3 set?
        if (BaitRod3 != null)
        {
            // is it a hookbait?
            if (BaitRod3.tag == "Hookbait")
            {
                // test if it is underwater
                float yPos = BaitRod3.transform.position.y;
                {
                    if (yPos <= 0)
                    {
                        // it is underwater
                        Hookbaits.Add(BaitRod3);
                    }
                }
            }
        }

        if(DoLog)
        {
            Debug.Log(string.Format("{0} Hookbaits are currently underwater.",Hookbaits.Count));
        }

        vp_Timer.In(UpdateInterval, BaitWaterTest);
    }
}
