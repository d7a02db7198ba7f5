/*
 * Runs a timed squeezing sequence: after six seconds a lemon drops onto the grinder, juice fills
 * while the lemon animates, then everything resets for the next lemon. The steps chain through
 * iTween completion callbacks on this object, from movementLemon to juiceFilling to resetAll, with
 * count shared across the loop. After eight lemons it plays the completion sound, shows a
 * dialogue, slides in the next button and, unless ads were removed, shows an interstitial.
 */
using UnityEngine;
using System.Collections;

public class JuiceScene : MonoBehaviour {
	
	public GameObject[] lemons ;
	private bool isCollide;
	/// <summary>
	/// Lemons squeezed so far; each cycle takes about 5.8 seconds (0.3 s delay, 1 s drop, 4 s fill,
	/// 0.5 s pause), and the eighth lemon ends the sequence.
	/// </summary>
	private int count = 0 ;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(letsSqueeze());
	}
	
	// Update is called once per frame
	void Update () {
	}
	 
	IEnumerator letsSqueeze()
	{
		yield return new WaitForSeconds(6);
		GameObject.Find("lemon").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("drops").GetComponent<MeshRenderer>().enabled = true;

		GameObject.Find("character grinder_loop").GetComponent<AudioSource>().Play();

		movementLemon();
	}

	IEnumerator resetAll()
	{
		GameObject.Find("lemon").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("juiceDrops").GetComponent<ParticleSystem>().Stop();

		GameObject.Find("character grinder_loop").GetComponent<AudioSource>().Stop();

		GameObject.Find("drops").GetComponent<MeshRenderer>().enabled = false;
		GameObject.Find("lemon").GetComponent<MeshRenderer>().enabled = false;
		
		// Puts the lemon back at its start height so the next drop tweens from 7.69 down to 0.874
		// again.
		GameObject.Find("lemon").transform.localPosition = new Vector3(0,7.69f,0);
		count++;
		yield return new WaitForSeconds(0.5f);
		// count is incremented before this test, so lemons one to seven loop and the eighth (count
		// 8) takes the completion branch.
		if(count < 8)
		{
			// Empties the juice level (y scale 0) so the next 4-second fill grows from zero.
			GameObject.Find("lemonJuice").transform.localScale = new Vector3(1,0,1);
			GameObject.Find("lemon").GetComponent<MeshRenderer>().enabled = true;
			movementLemon();
		}
		else
		{
			GameObject.Find("Completion Sound").GetComponent<AudioSource>().Play();
			GameObject.Find("text").GetComponent<tk2dSprite>().SetSprite("dialogue_14");
			GameObject.Find("blacksheet").transform.localPosition = new Vector3(6.35f,0,0);
			GameObject.Find("Character").transform.localPosition = new Vector3(6.36f,9.17f,0);
			StartCoroutine(GameManager.Instance.showDialogue(3.05f));
			iTween.MoveTo(GameObject.Find("next1"),iTween.Hash(
			                                                    "x",2.538248f,
			                                                    "time",2f,
			                                                    "islocal",true,
			                                                    "easeType",iTween.EaseType.spring,
			                                                    "onComplete",string.Empty,
			                                                    "oncompletetarget",gameObject	

			                                                    ));

			if(!PlayerPrefsX.GetBool("UNLOCK_REMOVEADS"))
			{
				adsManager.Instance.showAdmobInterstitial();
			}
		}
	}

	private void movementLemon()
	{

		iTween.MoveTo(GameObject.Find("lemon"),iTween.Hash(
			"y",0.8742106f,
			"time",1f,
			"islocal",true,
			"delay",0.3f,
			"easeType",iTween.EaseType.easeInOutBounce,
			"onComplete","juiceFilling",
			"oncompletetarget",gameObject	
			
		));
	}

	private void juiceFilling()
	{
		GameObject.Find("character grinder_loop").GetComponent<AudioSource>().Play();

		GameObject.Find("lemon").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("drops").GetComponent<MeshRenderer>().enabled = true;
		GameObject.Find("juiceDrops").GetComponent<ParticleSystem>().Play();
		iTween.ScaleTo(GameObject.Find("lemonJuice"),iTween.Hash(
			"y",1f,
			"time",4f,
			"easeType","linear",
			"onComplete","resetAll",
			"oncompletetarget",gameObject	
			
		));
	}


	/// <summary>
	/// Scene loads use build indices: back goes to 4, next goes to 5.
	/// </summary>
	public void backBtn()
	{
		Application.LoadLevel(4);
	}

	public void nextBtn()
	{
		Application.LoadLevel(5);
	}
}
