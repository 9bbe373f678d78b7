/*
 * At Start, sets up three endless linear iTween animations on this object in local space: a
 * ping-pong move to the x, y, z targets over movingtime, a looping rotation, and a ping-pong
 * scale, each with its own duration.
 */
using UnityEngine;

public class Itween_Ui : MonoBehaviour {

	public float xNew,yNew,zNew,xNewRot,yNewRot,zNewRot,xNewScl,yNewScl,zNewScl;
	public float movingtime,rotatingtime,scalingtime;

	void Start () {
		iTween.MoveTo(gameObject, iTween.Hash("x", xNew,"y",yNew,"z",zNew, "islocal", true, "time", movingtime, "easetype", iTween.EaseType.linear,  "looptype", iTween.LoopType.pingPong));
		
		iTween.RotateTo(gameObject, iTween.Hash("x", xNewRot,"y",yNewRot,"z",zNewRot, "islocal", true, "time", rotatingtime, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		
		iTween.ScaleTo (gameObject, iTween.Hash ("x", xNewScl, "y", yNewScl, "z", zNewScl, "islocal", true, "time", scalingtime, "easetype", iTween.EaseType.linear,  "looptype", iTween.LoopType.pingPong));
	}
}
