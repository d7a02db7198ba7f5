/*
 * Creates each scene's objects directly with new GameObject and AddComponent, which in the stub
 * engine calls each script's Awake at once, while Start waits for the caller's next Engine.Step.
 * Objects from an earlier scene stay unless the caller unloads them first, and an unknown name
 * creates nothing and only logs.
 */
using UnityEngine;

/// <summary>
/// Unity's part: builds each scene as the objects that the scripts look up by name or hold in
/// their fields. Art is left out.
/// </summary>
public static class Scenes
{
	public static void Build(string name)
	{
		switch(name)
		{
		case "boot":
			new GameObject("BgSound").AddComponent<BgSoundController>();
			GameObject setup = new GameObject("Setup");
			setup.AddComponent<dontDestroy>();
			setup.AddComponent<LockInApps>();
			setup.AddComponent<Ad>();
			// purchaseIDs is set after AddComponent returns, so SoomlaFoo's Awake has already run
			// without them; only later calls such as Start see the six IDs.
			setup.AddComponent<SoomlaFoo>().purchaseIDs = new string[] {
				"unlock_all", "remove_ads", "unlock_makeup", "unlock_hairstyles", "unlock_accessories", "unlock_dresses" };
			GameObject listener = new GameObject("applovinListner");
			listener.AddComponent<dontDestroy>();
			listener.AddComponent<applovinEvents>();
			break;
		case "levels":
			LevelSelection selection = new GameObject("LevelSelection").AddComponent<LevelSelection>();
			selection.cars = new GameObject[3];
			for(int i = 0; i < selection.cars.Length; i++)
			{
				// Three cars, car1 to car3; only car1 starts active, so one car is shown and
				// GameObject.Find skips the other two.
				selection.cars[i] = new GameObject("car" + (i + 1));
				selection.cars[i].SetActive(i == 0);
			}
			new GameObject("Dialogue Selection").AddComponent<AudioSource>();
			new GameObject("sparkPartticle").AddComponent<ParticleSystem>();
			break;
		case "juice":
			new GameObject("JuiceScene").AddComponent<JuiceScene>();
			GameObject lemon = new GameObject("lemon");
			lemon.AddComponent<MeshRenderer>().enabled = false;
			lemon.AddComponent<tk2dSpriteAnimator>();
			lemon.transform.localPosition = new Vector3(0, 7.69f, 0);
			new GameObject("drops").AddComponent<MeshRenderer>().enabled = false;
			new GameObject("juiceDrops").AddComponent<ParticleSystem>();
			// The juice object starts with a y scale of 0 instead of the default 1.
			new GameObject("lemonJuice").transform.localScale = new Vector3(1, 0, 1);
			new GameObject("character grinder_loop").AddComponent<AudioSource>();
			new GameObject("Completion Sound").AddComponent<AudioSource>();
			new GameObject("text").AddComponent<tk2dSprite>();
			GameObject blacksheet = new GameObject("blacksheet");
			blacksheet.AddComponent<SpriteRenderer>().enabled = false;
			blacksheet.AddComponent<BoxCollider>().enabled = false;
			new GameObject("Character");
			new GameObject("next1");
			GameObject scene1 = new GameObject("Scene1");
			foreach(string button in new string[] { "back", "next" })
			{
				GameObject child = new GameObject(button);
				// Each button is parented under Scene1, so Scene1's GetComponentsInChildren finds
				// both, and Unload, which destroys only root objects, removes them along with
				// Scene1.
				child.transform.parent = scene1.transform;
				child.AddComponent<tk2dButton>();
				child.AddComponent<BoxCollider>();
			}
			break;
		case "store":
			new GameObject("Store").AddComponent<Store>();
			new GameObject("Dialogue Selection").AddComponent<AudioSource>();
			break;
		default:
			Debug.Log("No scene " + name);
			break;
		}
	}
}
