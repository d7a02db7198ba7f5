using UnityEngine;

/// <summary>
/// This class is a quick trick to allow easier use of booleans with PlayerPrefs
/// Usage Boolean = PlayerPrefsX.GetBool("yourpref");
/// Usage PlayerPrefsX.SetBool("yourpref",Boolean);
/// </summary>
public class PlayerPrefsX {
	
	public static void SetBool(string name, bool booleanValue)
	{
		PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
	}
	
	public static bool GetBool(string name)
	{
		// Any stored value other than 1, a missing key included, reads as false.
		return PlayerPrefs.GetInt(name) == 1 ? true : false;
	}
	
	/// <summary>
	/// Falls back to defaultValue only when the key is absent.
	/// </summary>
	public static bool GetBool(string name, bool defaultValue)
	{
		if(PlayerPrefs.HasKey(name))
		{
			return GetBool(name);
		}
		return defaultValue;
	}
}
