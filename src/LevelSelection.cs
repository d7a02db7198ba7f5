/*
 * Car and level selection screen: entering it marks GameManager as returning from gameplay and
 * loads and shows an interstitial. Arrow buttons cycle one visible car, and level buttons store
 * the choice in GameManager before loading scene 3.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {

	private float xPos ;
	private int unlockItemNo ;
	public GameObject[] cars ;
	private int carCount;
	private float inc = 1.0f;

	// Use this for initialization
	void Start () {
		GameManager.Instance.isComeFromGameplay = true;
		adsManager.Instance.RequestInterstitial();
		adsManager.Instance.showAdmobInterstitial();
	}
	
	public void carSelectionControls(int k)
	{
		GameObject.Find("Dialogue Selection").GetComponent<AudioSource>().Play();
		GameObject.Find("sparkPartticle").GetComponent<ParticleSystem>().Play();

		// Any k other than 1 steps back; both directions wrap, e.g. with three cars index 2
		// forward becomes 0 and index 0 back becomes 2.
		if(k == 1)
		{
			carCount ++;
			if(carCount >= cars.Length)
			{
				carCount = 0;
			}
		}
		else
		{
			carCount --;
			if(carCount < 0)
			{
				carCount = cars.Length - 1;
			}
	
		}
		carFunc(carCount);
	}

	private void carFunc(int k)
	{
		for (int i = 0; i < cars.Length; i++)
		{
			if(i != k)
			{
				cars[i].SetActive(false);
			}
			else
			{
				cars[i].SetActive(true);
			}
		}
	}
	public void Levels(int btnNo)
	{
		GameObject.Find("Dialogue Selection").GetComponent<AudioSource>().Play();
		GameManager.Instance.SelectedDumpling = btnNo;
		Application.LoadLevel(3);
	}
	public void backBtn()
	{
		GameObject.Find("Dialogue Selection").GetComponent<AudioSource>().Play();
		Application.LoadLevel(1);
	}

}
