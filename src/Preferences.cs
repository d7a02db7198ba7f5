/*
 * Lazily created singleton, not a MonoBehaviour, caching level, score, rate-us, level-unlock and
 * three flavour-unlock values from PlayerPrefs. The constructor loads them with defaults of 1, or
 * 0 for score and rate-us; every setter updates one field and then Save writes all seven keys and
 * flushes.
 */
using UnityEngine;
public class Preferences
{

	static Preferences _instance;
	int _score;
	int _rateUs;

	int _level = 1;
	int _levelUnlock = 1;
	int flavourUnlock1 = 1;
	int flavourUnlock2 = 1;
	int flavourUnlock3 = 1;
	
	private Preferences()
	{
		Load();
	}
	
	public static Preferences Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = new Preferences();
			}
			return _instance;
		}
	}
	
	void Load()
	{
		_level = PlayerPrefs.GetInt("level", 1);
		_score = PlayerPrefs.GetInt("score", 0);
		_rateUs = PlayerPrefs.GetInt("rateUs", 0);
		
		_levelUnlock = PlayerPrefs.GetInt("levelUnlock", 1);

		flavourUnlock1 = PlayerPrefs.GetInt("flavorUnlock1",1);
		flavourUnlock2 = PlayerPrefs.GetInt("flavorUnlock2",1);
		flavourUnlock3 = PlayerPrefs.GetInt("flavorUnlock3",1);

	}
	
	/// <summary>
	/// Writes every cached field, so setting one property also overwrites any value another script
	/// stored directly under these keys.
	/// </summary>
	void Save()
	{
		PlayerPrefs.SetInt("level", _level);
		PlayerPrefs.SetInt("rateUs", _rateUs);
		PlayerPrefs.SetInt("levelUnlock", _levelUnlock);
		PlayerPrefs.SetInt("score", _score);
		PlayerPrefs.SetInt("flavorUnlock1",flavourUnlock1);
		PlayerPrefs.SetInt("flavorUnlock2",flavourUnlock2);
		PlayerPrefs.SetInt("flavorUnlock3",flavourUnlock3);

		PlayerPrefs.Save();
	}
	

	
	public int Level
	{
		get
		{
			// Level is the only getter that rereads PlayerPrefs, and Load refreshes all cached
			// fields, not just the level.
			Load();
			return _level;
		}
		set
		{
			this._level=value;
			this.Save();
		}
	}
	public int Score
	{
		get
		{
			return _score;
		}
		set
		{
			this._score = value;
			this.Save();
		}
	}

	public void Reset()
	{
		// DeleteAll clears every PlayerPrefs key, including the PlayerPrefsX purchase flags,
		// before Load restores the defaults.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save();
		Load();
	}  
	public int RateUs
	{
		get
		{
			return this._rateUs;
		}
		
		set
		{
			this._rateUs = value;
			this.Save();
		}
	}

	public int LevelUnlock
	{
		get
		{
			return this._levelUnlock;
		}
		
		set
		{
			this._levelUnlock = value;
			this.Save();
		}
	}

	public int UnlockFlavour1
	{
		get
		{
			return this.flavourUnlock1;
		}
		
		set
		{
			this.flavourUnlock1 = value;
			this.Save();
		}
	}

	public int UnlockFlavour2
	{
		get
		{
			return this.flavourUnlock2;
		}
		
		set
		{
			this.flavourUnlock2 = value;
			this.Save();
		}
	}

	public int UnlockFlavour3
	{
		get
		{
			return this.flavourUnlock3;
		}
		
		set
		{
			this.flavourUnlock3 = value;
			this.Save();
		}
	}

}
