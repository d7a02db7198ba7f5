/*
 * On first run, when the IS_FIRST_TIME flag is missing or false, sets it and stores false for the
 * all, remove-ads and four category purchase flags.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(!PlayerPrefsX.GetBool(AppConstants.IS_FIRST_TIME, false))
		{
			PlayerPrefsX.SetBool(AppConstants.IS_FIRST_TIME,true);
			PlayerPrefsX.SetBool(AppConstants.UNLOCK_ALL,false);
			PlayerPrefsX.SetBool(AppConstants.UNLOCK_REMOVEADS,false);
			PlayerPrefsX.SetBool(AppConstants.UNLOCK_DRESSES,false);
			PlayerPrefsX.SetBool(AppConstants.UNLOCK_ACCESSORIES,false);
			PlayerPrefsX.SetBool(AppConstants.UNLOCK_HAIRSYLES,false);
			PlayerPrefsX.SetBool(AppConstants.UNLOCK_MAKEUP,false);
		}
	}
}
