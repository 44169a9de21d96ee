/*
 * Asset holding one species' tuning. It stores odds for choosing each food area, swim speed,
 * strength, erraticness and stamina, a preferred depth band, flags for hunting or eating fish and
 * non-fish food, a feeding-time curve, the species prefabs and a curve mapping size to model
 * scale. Odin BoxGroup orders arrange the inspector as Size (0), Food (1), Physical (2) and Other
 * (3).
 */
using UnityEngine;
using Sirenix.OdinInspector;

[CreateAssetMenu(fileName = "", menuName = "DORDEVEX/Fish Species")]
public class DordevexFishSpecies : ScriptableObject
{
    /// <summary>
    /// BoxGroup arguments are the group name, whether to show the label, whether to center it, and
    /// the group's order.
    /// </summary>
    [BoxGroup("Food Settings", true, true, 1)]
    [Range(0, 1)]
    [Title("Food area odds")]
    [InfoBox("Below are the odds the species will choose that food type. 1 being the most likely")]
    public float WeedOdds = 0.5f;

    [BoxGroup("Food Settings", true, true, 1)]
    [Range(0, 1)]
    public float CoverOdds = 0.5f;

    [BoxGroup("Food Settings", true, true, 1)]
    [Range(0, 1)]
    public float GravelOdds = 0.5f;

    [BoxGroup("Food Settings", true, true, 1)]
    [Range(0, 1)]
    public float SiltOdds = 0.5f;

    [BoxGroup("Food Settings", true, true, 1)]
    [Range(0, 1)]
    public float LoosefeedOdds = 0.5f;

    [BoxGroup("Food Settings", true, true, 1)]
    [Range(0, 1)]
    public float HookbaitOdds = 0.5f;

    [BoxGroup("Physical Settings", true, true, 2)]
    [Range(0.1f, 10)]
    [InfoBox("How fast the fish can swim")]
    public float Speed = 5;

    [BoxGroup("Physical Settings", true, true, 2)]
    [Range(0.1f, 10)]
    [InfoBox("How strong the fish is when pulling")]
    public float Strength = 5;

    [BoxGroup("Physical Settings", true, true, 2)]
    [Range(0.1f, 10)]
    [InfoBox("How often the fish changes direction")]
    public float Erraticness = 5;

    [BoxGroup("Physical Settings", true, true, 2)]
    [Range(0.1f, 10)]
    [InfoBox("How fast the fish gets tired")]
    public float Stamina = 5;

    /// <summary>
    /// x is the shallow limit and y the deep limit on a 0 (surface) to 1 (bottom) scale. The
    /// MinMaxSlider keeps x at or below y in the inspector.
    /// </summary>
    [BoxGroup("Physical Settings", true, true, 2)]
    [InfoBox("Preferred swim depth range. 0 = surface, 1 = bottom")]
    [MinMaxSlider(0, 1, true)]
    public Vector2 SwimDepth = new Vector2(0, 1);

    [BoxGroup("Food Settings", true, true, 1)]
    public bool HuntsFish;

    [BoxGroup("Food Settings", true, true, 1)]
    public bool EatsFish;

    [BoxGroup("Food Settings", true, true, 1)]
    public bool EatsNonFish = true;

    [BoxGroup("Food Settings", true, true, 1)]
    [InfoBox("A curve that sets when the fish feeds. In daylight (1) or darkness (0)")]
    public AnimationCurve FeedingTimeCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 1));

    /// <summary>
    /// Required only shows an inspector error; an empty array can still be saved.
    /// </summary>
    [BoxGroup("Other Settings", true, true, 3)]
    [InfoBox("Place all the fish prefabs for this species")]
    [Required("Add at least one fish prefab or it will not work!")]
    public GameObject[] SpeciesPrefabs;

    /// <summary>
    /// Sampled with the fish size in ounces, as in DordevexFishScaleSetup.
    /// </summary>
    [BoxGroup("Size Settings", true, true, 0)]
    [InfoBox("This is the scale of the model for the size of fish in ounces")]
    public AnimationCurve SpeciesScaleCurve;
}
