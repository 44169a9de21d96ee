/*
 * Places the character's hands on a caught fish with Final IK. SetHands shows the character, loads
 * its UMA avatar, finds the scene's DordevexHandPositions and copies its hold objects and offsets.
 * It then moves the IK targets there and sets both hand position weights to 1. LateUpdate keeps
 * the targets following the fish until UnsetHands sets the weights to 0 and hides the character.
 * CharacterLoaded makes the UMA skinned mesh keep updating while offscreen.
 */
using UnityEngine;
using RootMotion.FinalIK;
using Sirenix.OdinInspector;

public class DordevexHoldFish : MonoBehaviour {
    public FullBodyBipedIK ik;
    public GameObject LeftTarget, RightTarget;
    public GameObject LeftPosGameObject, RightPosGameObject;
    public Transform LeftPos, RightPos;
    public DordevexHandPositions HandPositionsScript;
    public GameObject GameCharacter;
    private bool DoPos;
    public DordevexLoadUMA loadUMA;
    public string LeftTargetName = "Rear Pos";
    public string RightTargetName = "Front Pos";
    private Vector3 frontOffset;
    private Vector3 rearOffset;
    private SkinnedMeshRenderer skinnedMeshRenderer;
    public float DelayTime = 3;
    private string UMACharacterName = "UMARenderer";
    private GameObject UMARenderer;

    [Button(ButtonSizes.Small)]
    public void SetHands()
    {
        GameCharacter.SetActive(true);
        loadUMA.LoadUMA();
        // Finds the first DordevexHandPositions in the scene; hands stay unset if none exists.
        HandPositionsScript = FindObjectOfType<DordevexHandPositions>();
        if (HandPositionsScript != null)
        {
            // The left hand follows the front object with the front offset, and the right hand
            // follows the rear object with the rear offset. For example, a front object at (0,1,0)
            // with offset (0.1,0,0) puts the left target at (0.1,1,0).
            LeftPosGameObject = HandPositionsScript.FrontPosObject;
            RightPosGameObject = HandPositionsScript.RearPosObject;
            frontOffset = HandPositionsScript.FrontPosOffset;
            rearOffset = HandPositionsScript.RearPosOffset;

            LeftTarget.transform.position = LeftPosGameObject.transform.position + frontOffset;
            RightTarget.transform.position = RightPosGameObject.transform.position + rearOffset;
            ik.solver.leftHandEffector.positionWeight = 1;
            ik.solver.rightHandEffector.positionWeight = 1;
            // Set only after the hold objects are assigned, so LateUpdate never follows unset
            // objects.
            DoPos = true;
        }
    }

    public void UnsetHands()
    {
        DoUnsetHands();
    }

    /// <summary>
    /// Runs after animation each frame, so the targets match where the fish ended up in that frame.
    /// </summary>
    void LateUpdate()
    {
        if(DoPos)
        {
			LeftTarget.transform.position = LeftPosGameObject.transform.position + frontOffset;
			RightTarget.transform.position = RightPosGameObject.transform.position + rearOffset;
		}
    }

    void DoUnsetHands()
    {
        ik.solver.leftHandEffector.positionWeight = 0;
        ik.solver.rightHandEffector.positionWeight = 0;
        DoPos = false;
        GameCharacter.SetActive(false);
    }

    public void CharacterLoaded()
    {
        // Looks the renderer up by name once and caches it; it must already exist in the scene
        // when this is called.
        if(UMARenderer == null)
        {
            UMARenderer = GameObject.Find(UMACharacterName);
        }
        skinnedMeshRenderer = UMARenderer.GetComponent<SkinnedMeshRenderer>();
        // Bounds are recomputed every frame even when not visible, so the posed mesh is not culled
        // by stale bounds.
        skinnedMeshRenderer.updateWhenOffscreen = true;
	}
}
