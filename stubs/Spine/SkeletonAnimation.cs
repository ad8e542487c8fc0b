// Stand-in for the Spine runtime's SkeletonAnimation (spine-unity ships as source inside a Unity
// project, so this file is compiled with the game scripts). No skeleton is drawn: it holds the
// animation name and loop flag the scripts set, which the start's `show` prints.
using UnityEngine;

public class SkeletonAnimation : MonoBehaviour
{
    public string AnimationName;
    public bool loop;
}

namespace Spine.Unity { }
