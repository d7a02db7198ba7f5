/*
 * Places the point object at the start position at z 10 and tweens it linearly toward the end
 * position, ping-ponging in 0.1-second legs so it moves back and forth.
 */
using UnityEngine;

public class Pointer : MonoBehaviour {

	public GameObject point ;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void CallPointer(float startx,float starty,float endX,float endy)
	{
		point.transform.localPosition = new Vector3(startx,starty,10);
		iTween.MoveTo(point,iTween.Hash(
			"x",endX,
			"y",endy,
			"easeType","linear",
			"time",0.1f,
			"loopType",iTween.LoopType.pingPong,
			"onComplete",string.Empty,
			"oncompletetarget",gameObject	
			
			));
	}
}
