// Stand-in for Spine's SkeletonAnimation (a renderer, not rebuilt): it only keeps the name of the
// animation that the scripts ask it to play.
using UnityEngine;

public class SkeletonAnimation : MonoBehaviour
{
    /// <summary>
    /// Only stores the name; Spine also plays it.
    /// </summary>
    public string AnimationName;
}
