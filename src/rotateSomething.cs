using UnityEngine;

public class rotateSomething : MonoBehaviour {

	public float speed ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Rotates by speed degrees about Z every frame, so spin rate depends on frame rate rather
		// than elapsed time.
		transform.Rotate(new Vector3(0, 0, speed));	
}
}
