// Plain stand-in for the UMA character builder (UMA.CharacterSystem): building makes the avatar's
// "UMARenderer" child with a SkinnedMeshRenderer, then raises CharacterCreated. No model is made.
using UnityEngine;

namespace UMA.CharacterSystem
{
    public class DynamicCharacterAvatar : MonoBehaviour
    {
        public event System.Action CharacterCreated;
        GameObject umaRenderer;

        public void BuildCharacter()
        {
            if (umaRenderer == null)
            {
                umaRenderer = new GameObject("UMARenderer");
                umaRenderer.transform.SetParent(transform);
                umaRenderer.AddComponent<SkinnedMeshRenderer>();
            }
            CharacterCreated?.Invoke();
        }
    }
}
