using UnityEngine;

public class dontDestroy : MonoBehaviour {


	public dontDestroy()
	{
		
	}
	// Use this for initialization
	void Awake () 
	{
		
	}
	void Start () 
	{
		// Keeps this object alive across scene loads. A copy is added each time its scene loads
		// again, because duplicates are never checked.
		DontDestroyOnLoad(gameObject);

	}
	
	// Update is called once per frame
	void Update () 
	{
		
}
}
