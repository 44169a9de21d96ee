/*
 * Preview tool that scales a child fish model from a size in ounces through an animation curve and
 * shows that size as converted weight text. Update compares FishSize and scaleCurve with the
 * copies it stored last frame and calls UpdateEverything when either changes. The Refresh button
 * calls UpdateEverything directly.
 */
using RotaryHeart.Lib.PhysicsExtension;
using Sirenix.OdinInspector;
using UnityEngine;

public class DordevexFishScaleSetup : MonoBehaviour
{
    [BoxGroup]
    [PropertyRange(1, 4800)]
    [InfoBox("Fish Size in ounces")]
    public int FishSize;
    [DisplayAsString]
    [HideLabel][ReadOnly]
    public string fishWeight;
    public AnimationCurve scaleCurve;
    private int oldFishSize;
    private AnimationCurve oldScaleCurve;
    public GameObject fishToScale;

    void Start()
    {
        if (transform.childCount > 0)
        {
            // Only the first child becomes the model that gets scaled.
            fishToScale = transform.GetChild(0).gameObject;
        }
        else
        {
            Debug.LogError("No fish model is a child! FIX IT!!");
        }
    }

    void Update()
    {
        if(FishSize != oldFishSize)
        {
            oldFishSize = FishSize;
            UpdateEverything();
        }
        if(scaleCurve != oldScaleCurve)
        {
            oldScaleCurve = scaleCurve;
            UpdateEverything();
        }
    }

    [Button("Refresh")]
    private void UpdateEverything()
    {
        fishWeight = fishWeightConversion.convert(FishSize);
                
        // The curve is sampled with the raw ounce value. For example, FishSize 1600 gives
        // scaleCurve.Evaluate(1600), which is applied to all three axes.
        float scaleMod = scaleCurve.Evaluate(FishSize);
        fishToScale.transform.localScale = new Vector3(scaleMod, scaleMod, scaleMod);
    }
}
