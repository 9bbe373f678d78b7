/*
 * On start, tweens the local scale linearly to the given x, y and z over scalingtime; when Istrue
 * is set, a second ping-pong tween to the same scale is also started.
 */
using UnityEngine;

public class itweenOnlyScale : MonoBehaviour
{
    public float xNewScl,yNewScl,zNewScl,scalingtime;
    public bool Istrue;
	void Start ()
	{
        iTween.ScaleTo(gameObject,iTween.Hash("x",xNewScl,"y", yNewScl, "z",zNewScl,"islocal",true,"time",scalingtime,"easetype",iTween.EaseType.linear));

	    if (Istrue)
	    {
            iTween.ScaleTo(gameObject, iTween.Hash("x", xNewScl, "y", yNewScl, "z", zNewScl, "islocal", true, "time", scalingtime, "easetype", iTween.EaseType.linear,"looptype","pingpong"));
        }
    }

    void Update ()
    {
	
	}
}
