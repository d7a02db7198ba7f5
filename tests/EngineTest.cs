using System;
using System.IO;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts with no objects, cleared PlayerPrefs, the ads not yet initialized and the market
/// answering unpaid, and reads what the game and the stand-ins print.
/// </summary>
public abstract class EngineTest
{
	private readonly StringWriter output = new StringWriter();

	protected EngineTest()
	{
		Engine.Unload(true);
		PlayerPrefs.DeleteAll();
		GameManager.Instance.isAdInitialized = false;
		SoomlaStore.MarketAnswersPaid = false;
		Console.SetOut(output);
	}

	protected static void Load(params string[] scenes)
	{
		foreach(string scene in scenes)
		{
			Scenes.Build(scene);
		}
		Engine.Step();
	}

	protected int Count(string start)
	{
		return output.ToString().Split('\n').Count(line => line.StartsWith(start));
	}

	/// <summary>
	/// A purchase through the store scene's button that the market answers paid.
	/// </summary>
	protected static void BuyPaid(int button)
	{
		SoomlaStore.MarketAnswersPaid = true;
		Load("store");
		GameObject.Find("Store").SendMessage("buyItem", button);
	}
}

public class Receiver : MonoBehaviour
{
	public int unlocks;

	void unlockItem()
	{
		unlocks++;
	}
}
