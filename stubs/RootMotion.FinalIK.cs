// Plain stand-in for the Final IK plug-in (RootMotion.FinalIK): the hand effectors' weights only;
// the IK solve itself is not rebuilt.
using UnityEngine;

namespace RootMotion.FinalIK
{
    public class FullBodyBipedIK : MonoBehaviour
    {
        public IKSolverFullBodyBiped solver = new IKSolverFullBodyBiped();
    }

    public class IKSolverFullBodyBiped
    {
        public IKEffector leftHandEffector = new IKEffector();
        public IKEffector rightHandEffector = new IKEffector();
    }

    public class IKEffector
    {
        public float positionWeight;
    }
}
