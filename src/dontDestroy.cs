using UnityEngine;
using System.Collections.Generic;

public class dontDestroy : MonoBehaviour {

	// The kept copy of each object, by name.
	private static Dictionary<string, GameObject> kept = new Dictionary<string, GameObject>();

	public dontDestroy()
	{
		
	}
	// Use this for initialization
	void Awake () 
	{
		// A copy made when its scene loads again destroys itself, so only the first is kept.
		if(kept.ContainsKey(gameObject.name) && kept[gameObject.name] != null)
		{
			Destroy(gameObject);
			return;
		}
		kept[gameObject.name] = gameObject;
	}
	void Start () 
	{
		// Keeps this object alive across scene loads.
		DontDestroyOnLoad(gameObject);

	}
	
	// Update is called once per frame
	void Update () 
	{
		
}
}
