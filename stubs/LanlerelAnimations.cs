// Stand-in for the horse and rider controllers of an animation package that can't be had here. They
// keep what they were asked (mounted, aiming, a jump) and log it; no animation or movement.
using UnityEngine;

namespace LanlerelAnimations
{
    public class Animal : MonoBehaviour
    {
        public int jumps;

        public void SetJump()
        {
            jumps++;
            Debug.Log(name + " jumps");
        }
    }

    public class AnimalAIControl : MonoBehaviour
    {
        public Transform target;
    }
}

namespace LanlerelAnimations.Utilities
{
    public class MWayPoint : MonoBehaviour
    {
        public Transform NextWaypoint;
    }
}

namespace LanlerelAnimations.HAP
{
    public class Rider3rdPerson : MonoBehaviour
    {
        public bool mounted;

        public void SetMounting()
        {
            mounted = true;
            Debug.Log(name + " mounts the horse");
        }
    }

    public class RiderCombat : MonoBehaviour
    {
        public bool aim;

        public void SetAim(bool aim)
        {
            this.aim = aim;
            Debug.Log(name + " aims: " + aim);
        }
    }
}
