/*
 * On start, tweens this object's local scale linearly to the given values over scalingtime and
 * back, repeating as a ping-pong loop.
 */
using UnityEngine;

public class itwenScalLoop : MonoBehaviour
{
    public float xNewScl, yNewScl, zNewScl, scalingtime;
	void Start ()
	{
        iTween.ScaleTo(gameObject, iTween.Hash("x", xNewScl, "y", yNewScl, "z", zNewScl, "islocal", true, "time", scalingtime, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
    }
}
