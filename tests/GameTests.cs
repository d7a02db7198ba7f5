/*
 * Runs the game scripts in the stub engine and checks them through their state, PlayerPrefs and
 * the lines they print. Boot tests cover singletons and kept objects across loads, first-start
 * flags, prefs, ads and AppLovin events; scene tests cover level selection, the timed juice
 * sequence and store purchases; behaviour tests cover single scripts. Time advances through
 * Engine.Run at 60 frames per simulated second.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class BootTests : EngineTest
{
	/// <summary>
	/// The first-start test reads these six flags with a default of true, so a false proves each
	/// one was written.
	/// </summary>
	static readonly string[] purchaseFlags = { AppConstants.UNLOCK_ALL, AppConstants.UNLOCK_REMOVEADS,
		AppConstants.UNLOCK_DRESSES, AppConstants.UNLOCK_ACCESSORIES, AppConstants.UNLOCK_HAIRSYLES, AppConstants.UNLOCK_MAKEUP };

	[Fact]
	public void BgSoundControllerKeepsTheFirstAcrossLoads()
	{
		Load("boot");
		BgSoundController first = BgSoundController.Instance;
		// Find would return the first BgSound anyway, being earlier in the object list, so the
		// Null after destroying it is what shows the second boot left no other active BgSound.
		Application.LoadLevel(2);
		Load("boot");
		Assert.Same(first, BgSoundController.Instance);
		Assert.Same(first.gameObject, GameObject.Find("BgSound"));
		UnityEngine.Object.Destroy(first.gameObject);
		Assert.Null(GameObject.Find("BgSound"));
	}

	[Fact]
	public void DontDestroyKeepsTheFirstOfItsObjectThroughLoads()
	{
		Load("boot", "levels");
		GameObject first = GameObject.Find("applovinListner");
		Application.LoadLevel(3);
		Assert.Same(first, GameObject.Find("applovinListner"));
		Assert.Null(GameObject.Find("LevelSelection"));
		// A copy from loading the boot scene again is not kept.
		Load("boot");
		Application.LoadLevel(3);
		// No listener may be found once first is destroyed, so the second boot's copy was not
		// kept.
		UnityEngine.Object.Destroy(first);
		Assert.Null(GameObject.Find("applovinListner"));
	}

	[Fact]
	public void LockInAppsWritesTheFlagsOnTheFirstStartOnly()
	{
		Load("boot");
		Assert.True(PlayerPrefsX.GetBool(AppConstants.IS_FIRST_TIME));
		Assert.All(purchaseFlags, flag => Assert.False(PlayerPrefsX.GetBool(flag, true)));
		// Button 1 is a paid remove-ads purchase; the second boot must leave that flag true, so
		// the flags are set to false only on the first start.
		BuyPaid(1);
		Load("boot");
		Assert.True(PlayerPrefsX.GetBool(AppConstants.UNLOCK_REMOVEADS));
	}

	[Fact]
	public void PlayerPrefsXGivesTheDefaultOnlyWhileTheKeyIsAbsent()
	{
		// The key is absent before any SetBool, so the default comes back; after SetBool(false)
		// the stored value wins.
		Assert.True(PlayerPrefsX.GetBool("flag", true));
		PlayerPrefsX.SetBool("flag", false);
		Assert.False(PlayerPrefsX.GetBool("flag", true));
		PlayerPrefsX.SetBool("flag", true);
		Assert.True(PlayerPrefsX.GetBool("flag"));
	}

	[Fact]
	public void PreferencesKeepEachValueAndResetToTheDefaults()
	{
		Preferences prefs = Preferences.Instance;
		prefs.Reset();
		prefs.Score = 7;
		prefs.RateUs = 1;
		prefs.LevelUnlock = 4;
		prefs.UnlockFlavour1 = 2;
		prefs.UnlockFlavour2 = 3;
		prefs.UnlockFlavour3 = 5;
		prefs.Level = 6;
		// Reading Level reloads every value from the saved prefs.
		Assert.Equal(new[] { 6, 7, 1, 4, 2, 3, 5 }, new[] { prefs.Level, prefs.Score, prefs.RateUs,
			prefs.LevelUnlock, prefs.UnlockFlavour1, prefs.UnlockFlavour2, prefs.UnlockFlavour3 });
		prefs.Reset();
		// After Reset, Level, LevelUnlock and the three flavours read 1, Score and RateUs 0.
		Assert.Equal(new[] { 1, 0, 0, 1, 1, 1, 1 }, new[] { prefs.Level, prefs.Score, prefs.RateUs,
			prefs.LevelUnlock, prefs.UnlockFlavour1, prefs.UnlockFlavour2, prefs.UnlockFlavour3 });
	}

	[Fact]
	public void AdStartsTheAdsOnceAndTheyShowAndHide()
	{
		Load("boot");
		// Count counts printed lines starting with the text: hiding prints once, showing again
		// brings shown to 2, and a second boot must not print admob is shwoing again.
		Assert.Equal(1, Count("Banner shown"));
		adsManager.Instance.hideAdmob();
		Assert.Equal(1, Count("Banner hidden"));
		adsManager.Instance.visibleAdmob();
		Assert.Equal(2, Count("Banner shown"));
		adsManager.Instance.showAdmobInterstitial();
		Assert.Equal(1, Count("Interstitial shown"));
		adsManager.Instance.showRewardedVideoAd();
		Assert.Equal(1, Count("Rewarded video shown"));
		Load("boot");
		Assert.Equal(1, Count("admob is shwoing"));
	}

	[Fact]
	public void AppLovinEventsUnlockAnItemAndPreloadTheNextAd()
	{
		Load("boot");
		Receiver game = new GameObject("Game").AddComponent<Receiver>();
		// AppLovin events reach applovinListner by SendMessage; one unlockItem must reach the
		// Receiver named Game, with one preload.
		adsManager.Instance.showAppLovin();
		Assert.Equal(1, game.unlocks);
		Assert.Equal(1, Count("AppLovin LOADEDINTER"));
	}
}

public class SceneTests : EngineTest
{
	[Fact]
	public void LevelSelectionWrapsTheCarsAndLoadsTheLevel()
	{
		Load("boot", "levels");
		Assert.Equal(1, Count("Interstitial shown"));
		GameObject selection = GameObject.Find("LevelSelection");
		GameObject[] cars = selection.GetComponent<LevelSelection>().cars;
		int[] taps = { 1, 1, 1, 0 }, shown = { 1, 2, 0, 2 };
		for(int i = 0; i < taps.Length; i++)
		{
			// From car 0, taps of 1 show car 1, then 2, then wrap to 0, and a tap of 0 steps back
			// from 0 to car 2; one car is active each time.
			selection.SendMessage("carSelectionControls", taps[i]);
			Assert.Equal(new[] { shown[i] }, Enumerable.Range(0, cars.Length).Where(c => cars[c].activeSelf));
		}
		Assert.True(GameObject.Find("sparkPartticle").GetComponent<ParticleSystem>().isPlaying);
		selection.SendMessage("Levels", 4);
		Assert.Equal(4, GameManager.Instance.SelectedDumpling);
		Assert.Equal(3, Application.loadedLevel);
		Load("levels");
		GameObject.Find("LevelSelection").SendMessage("backBtn");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void JuiceSceneSqueezesEightTimesThenShowsTheDialogue()
	{
		Load("boot", "juice");
		MeshRenderer lemon = GameObject.Find("lemon").GetComponent<MeshRenderer>();
		AudioSource completion = GameObject.Find("Completion Sound").GetComponent<AudioSource>();
		GameObject scene1 = GameObject.Find("Scene1");
		// Run rounds to frames: 5.8 s is 348 and 0.4 s is 24, so the lemon appears between 5.8 s
		// and 6.2 s.
		Engine.Run(5.8f);
		Assert.False(lemon.enabled);
		Engine.Run(0.4f);
		Assert.True(lemon.enabled);
		// At 47.5 s seven drops and no completion sound; by 53.2 s the eighth drop and the
		// completion sound.
		Engine.Run(41.3f);
		Assert.Equal(7, Count("Play juiceDrops"));
		Assert.False(completion.isPlaying);
		Engine.Run(5.7f);
		Assert.Equal(8, Count("Play juiceDrops"));
		Assert.True(completion.isPlaying);
		Assert.Equal("dialogue_14", GameObject.Find("text").GetComponent<tk2dSprite>().spriteName);
		Assert.Equal(1, Count("Interstitial shown"));
		Assert.All(scene1.GetComponentsInChildren<tk2dButton>(), button => Assert.False(button.enabled));
		Assert.All(scene1.GetComponentsInChildren<BoxCollider>(), collider => Assert.False(collider.enabled));
		// At 58.2 s the first button is still off; by 59.7 s every button and collider is on.
		Engine.Run(5);
		Assert.False(scene1.GetComponentsInChildren<tk2dButton>()[0].enabled);
		Engine.Run(1.5f);
		Assert.All(scene1.GetComponentsInChildren<tk2dButton>(), button => Assert.True(button.enabled));
		Assert.All(scene1.GetComponentsInChildren<BoxCollider>(), collider => Assert.True(collider.enabled));
		Assert.Equal(2.538248f, GameObject.Find("next1").transform.localPosition.x);
		GameObject.Find("JuiceScene").SendMessage("backBtn");
		Assert.Equal(4, Application.loadedLevel);
		Load("juice");
		GameObject.Find("JuiceScene").SendMessage("nextBtn");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void StoreShowsTheRewardedVideoAndAnUnpaidPurchaseUnlocksNothing()
	{
		Load("boot", "store");
		Assert.Equal(1, Count("Rewarded video shown"));
		// The base constructor left the market answering unpaid, so button 6, unlock_all, is
		// logged as not paid and the flag stays false.
		GameObject.Find("Store").SendMessage("buyItem", 6);
		Assert.Equal(1, Count("Market: unlock_all not paid"));
		Assert.False(PlayerPrefsX.GetBool(AppConstants.UNLOCK_ALL));
	}

	[Fact]
	public void PaidUnlockAllSetsEveryFlagAndHidesTheBanner()
	{
		Load("boot");
		BuyPaid(6);
		Assert.All(new[] { AppConstants.UNLOCK_ALL, AppConstants.UNLOCK_REMOVEADS, AppConstants.UNLOCK_DRESSES,
			AppConstants.UNLOCK_ACCESSORIES, AppConstants.UNLOCK_HAIRSYLES, AppConstants.UNLOCK_MAKEUP },
			flag => Assert.True(PlayerPrefsX.GetBool(flag)));
		Assert.Equal(1, Count("Banner hidden"));
	}

	[Fact]
	public void RemoveAdsAloneStopsTheStoreAndJuiceAds()
	{
		Load("boot");
		BuyPaid(1);
		Assert.True(PlayerPrefsX.GetBool(AppConstants.UNLOCK_REMOVEADS));
		Assert.False(PlayerPrefsX.GetBool(AppConstants.UNLOCK_ALL));
		Assert.False(PlayerPrefsX.GetBool(AppConstants.UNLOCK_MAKEUP));
		int rewarded = Count("Rewarded video shown");
		// Unloading drops the store BuyPaid left, so each scene runs alone; 55 s passes the juice
		// completion near 53.2 s, and no new ad of either kind may show.
		Engine.Unload(false);
		Load("store");
		Engine.Unload(false);
		Load("juice");
		Engine.Run(55);
		Assert.True(GameObject.Find("Completion Sound").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(rewarded, Count("Rewarded video shown"));
		Assert.Equal(0, Count("Interstitial shown"));
	}

	[Theory]
	[InlineData(2, AppConstants.UNLOCK_MAKEUP)]
	[InlineData(3, AppConstants.UNLOCK_HAIRSYLES)]
	[InlineData(4, AppConstants.UNLOCK_ACCESSORIES)]
	[InlineData(5, AppConstants.UNLOCK_DRESSES)]
	public void EachCategoryPurchaseSetsItsOwnFlag(int button, string flag)
	{
		Load("boot");
		// Buttons 2 to 5 map to makeup, hairstyles, accessories and dresses, each setting only its
		// own flag.
		BuyPaid(button);
		Assert.True(PlayerPrefsX.GetBool(flag));
		Assert.False(PlayerPrefsX.GetBool(AppConstants.UNLOCK_REMOVEADS));
	}
}

public class BehaviourTests : EngineTest
{
	[Fact]
	public void PlayRandomSoundPlaysExactlyOneOfFifteen()
	{
		AudioSource[] sounds = new[] { "Fantastic", "THATS MY STYLE", "Amazing_2", "Its_Gorgeous", "Fabulous", "Amazing_1",
			"Thats_Amazing_2", "Beautiful", "Good_Job", "Gorgeous_1", "Wao_3", "Gorgeous_2", "Awoseme", "Thanks_For_Helping",
			"So_Cool" }.Select(name => new GameObject(name).AddComponent<AudioSource>()).ToArray();
		bool[] heard = new bool[sounds.Length];
		// Were the pick uniform, missing any one of the fifteen sounds in 300 calls would have a
		// chance near 15 × (14/15)^300, about 1 in 65 million.
		for(int i = 0; i < 300; i++)
		{
			Array.ForEach(sounds, sound => sound.Stop());
			GameManager.Instance.playRandomSound();
			Assert.Single(sounds, sound => sound.isPlaying);
			heard[Array.FindIndex(sounds, sound => sound.isPlaying)] = true;
		}
		Assert.All(heard, Assert.True);
	}

	[Fact]
	public void ParticleFuncEndsAtItsFirstPoint()
	{
		GameObject particles = new GameObject("particles");
		// The stub resumes a coroutine only while its owner is live and active, so the routine
		// runs on a Receiver host.
		new GameObject("host").AddComponent<Receiver>().StartCoroutine(GameManager.Instance.particleFunc(particles));
		Engine.Run(3);
		Assert.Equal(-1.91f, particles.transform.position.x);
		Assert.Equal(-6.83f, particles.transform.position.y);
	}

	[Fact]
	public void PointerSwingsBetweenStartAndEnd()
	{
		GameObject point = new GameObject("point");
		Pointer pointer = new GameObject("pointer").AddComponent<Pointer>();
		pointer.point = point;
		// The point is placed at once; then at each 0.1 s, six frames, x must be within 0.35 of 3,
		// then 1, then 3.
		pointer.CallPointer(1, 2, 3, 4);
		Assert.Equal(new Vector3(1, 2, 10), point.transform.localPosition);
		foreach(float end in new[] { 3f, 1f, 3f })
		{
			Engine.Run(0.1f);
			Assert.InRange(point.transform.localPosition.x, end - 0.35f, end + 0.35f);
			Assert.Equal(10, point.transform.localPosition.z);
		}
	}

	[Fact]
	public void BlinkHidesAndShowsTheMesh()
	{
		GameObject sign = new GameObject("sign");
		MeshRenderer mesh = sign.AddComponent<MeshRenderer>();
		sign.AddComponent<blink>();
		Engine.Step();
		Engine.Run(0.25f);
		Assert.False(mesh.enabled);
		Engine.Run(1.5f);
		Assert.True(mesh.enabled);
		Engine.Run(0.5f);
		Assert.False(mesh.enabled);
	}

	[Fact]
	public void RotateSomethingTurnsBySpeedEachFrame()
	{
		rotateSomething wheel = new GameObject("wheel").AddComponent<rotateSomething>();
		wheel.speed = 5;
		// The first Step runs Start, then Update; three Updates at speed 5 give 15, so the turn is
		// per frame, not scaled by deltaTime, which would give 0.25.
		Engine.Step();
		Engine.Step();
		Engine.Step();
		Assert.Equal(15, wheel.transform.localEulerAngles.z);
	}

	[Theory]
	[InlineData(1, 1.57f, -1.508147f, -2.103881f)]
	[InlineData(15, -1.55f, 1.79f, -2.085195f)]
	[InlineData(16, 0, 0, 0)]
	public void CharacterGivesTheTyreOffsetsOfItsId(int id, float left, float right, float y)
	{
		// Both tyres share one y; id 16 is expected to give all zeros.
		character car = new character(id);
		Assert.Equal(new Vector3(left, y, 0), car.getleftTyrePosition());
		Assert.Equal(new Vector3(right, y, 0), car.getRightTyrePosition());
	}
}
