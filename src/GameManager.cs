/*
 * Holds game state shared across scenes in one lazily created instance: selections, flags and
 * counters that scenes read and write directly. It also offers scene helpers that animate named
 * objects with iTween and play sounds. Because this class is not a MonoBehaviour, the two
 * coroutines only run when a MonoBehaviour starts them. showDialogue locks input under "Scene1",
 * moves "Character" in and out, then unlocks it.
 */
using System.Collections;
using System;
using UnityEngine;

public class GameManager
{

	/// <summary>
	/// Creates the instance on first read and returns that same object afterwards; the private
	/// constructor keeps other code from making a second one.
	/// </summary>
	public static GameManager Instance
	{
		get
		{
			if(instance == null)
			{
				instance = new GameManager ();
			}

			return instance;
		}
	}

	public int SelectedDumpling;
	public int SelectedScene;
	public bool isGameCompleted;
	public int selectedOp;
	public int sceneNo;
	public int sceneNoTemp;
	public string CandySelected;
	public int candyShapeSelected;


	public Vector3 objInitialpos;
	public bool isComeFromGameplay;
	public int selectedFlavour;
	public int selectedMeat ;
	public int AdToggle;
	public bool isAdInitialized;
	public bool isSceneThree = true;
	public int Arrcount;
	public int selectedMould = 2;
	public bool isChickenBroth;
	public Color colorSelected;
	public int ItemSelected;
	private GameManager()
	{
	}

	private static GameManager instance;

	/// <summary>
	/// This is not a MonoBehaviour, so this coroutine and showDialogue must be started through some
	/// MonoBehaviour's StartCoroutine.
	/// </summary>
	public IEnumerator particleFunc(GameObject particleSystem)
	{

		// Each move lasts 1 second but the next one starts after 0.6 seconds, so the second and
		// third moves begin before the previous one has finished.
		iTween.MoveTo(particleSystem, iTween.Hash("x", -1.91f, "y", -6.83f, "time", 1f,"easeType","linear"));
		yield return new WaitForSeconds(0.6f);

		iTween.MoveTo(particleSystem, iTween.Hash ("x", 5.53f, "y", 0.61f, "time", 1f, "easeType", "linear"));
		yield return new WaitForSeconds(0.6f);
		iTween.MoveTo(particleSystem, iTween.Hash("x", -1.91f, "y", -6.83f, "time", 1f,"easeType","linear"));
	}


	public IEnumerator showDialogue(float yPos) {
		// This array is kept and reused below to re-enable the same buttons after the dialogue.
		tk2dButton [] buttons =  GameObject.Find("Scene1").GetComponentsInChildren<tk2dButton>();
		foreach(tk2dButton button in buttons)
		{
			button.enabled = false;
		}
		
		
		
		BoxCollider[] dragItems = GameObject.Find("Scene1").GetComponentsInChildren<BoxCollider>();
		foreach(BoxCollider dragItem in dragItems)
		{
			dragItem.enabled = false;
		}
	
		// The sheet's sprite stays hidden while its collider is on, so it can catch clicks without
		// being drawn.
		GameObject.Find("blacksheet").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("blacksheet").GetComponent<BoxCollider>().enabled=true;
		iTween.MoveTo(GameObject.Find("Character"), iTween.Hash("y", yPos, "time", 1f,"easeType",iTween.EaseType.spring));
		// Timeline: a 1 second spring to yPos, about 4 more seconds at rest, then a 0.4 second
		// slide to x -16.61, a 1 second wait, and a 0.1 second return to its local start position.
		yield return new WaitForSeconds (5);

		iTween.MoveTo(GameObject.Find("Character"), iTween.Hash("x",-16.61f,"time",0.4f,"easeType","linear"));
		yield return new WaitForSeconds (1);


		iTween.MoveTo(GameObject.Find("Character"), iTween.Hash("x",0.1226158f,"y",9.17f,"islocal",true,"time",0.1f,"easeType","linear"));
		
		foreach(tk2dButton button in buttons)
		{
			button.enabled = true;
		}
		
		
		
		BoxCollider[] dragItems1 = GameObject.Find("Scene1").GetComponentsInChildren<BoxCollider>();
		foreach(BoxCollider dragItem in dragItems1)
		{
			dragItem.enabled = true;
		}
		GameObject.Find("blacksheet").GetComponent<SpriteRenderer>().enabled=false;
		GameObject.Find("blacksheet").GetComponent<BoxCollider>().enabled =false;

	}

	public void playRandomSound() {
		// The int overload excludes the upper bound, so soundNo is 0 to 14 and every value matches
		// one case. GameObject.Find returns null when no active object has that name, and the call
		// then throws.
		int soundNo = UnityEngine.Random.Range(0, 15);
		switch(soundNo) {
		case 0:
			GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
			break;
		case 1:
			GameObject.Find("THATS MY STYLE").GetComponent<AudioSource>().Play();
			break;
			
		case 2:
			GameObject.Find("Amazing_2").GetComponent<AudioSource>().Play();
			break;
			
		case 3:
			GameObject.Find("Its_Gorgeous").GetComponent<AudioSource>().Play();
			break;
			
		case 4:
			GameObject.Find("Fabulous").GetComponent<AudioSource>().Play();
			break;
		case 5:
			GameObject.Find("Amazing_1").GetComponent<AudioSource>().Play();
			break;
			
		case 6:
			GameObject.Find("Thats_Amazing_2").GetComponent<AudioSource>().Play();
			break;
			
		case 7:
			GameObject.Find("Beautiful").GetComponent<AudioSource>().Play();
			break;
			
		case 8:
			GameObject.Find("Good_Job").GetComponent<AudioSource>().Play();
			break;
		case 9:
			GameObject.Find("Gorgeous_1").GetComponent<AudioSource>().Play();
			break;
			
		case 10:
			GameObject.Find("Wao_3").GetComponent<AudioSource>().Play();
			break;
			
		case 11:
			GameObject.Find("Gorgeous_2").GetComponent<AudioSource>().Play();
			break;
			
		case 12:
			GameObject.Find("Awoseme").GetComponent<AudioSource>().Play();
			break;
		case 13:
			GameObject.Find("Thanks_For_Helping").GetComponent<AudioSource>().Play();
			break;
			
		case 14:
			GameObject.Find("So_Cool").GetComponent<AudioSource>().Play();
			break;
		}
	}

}
