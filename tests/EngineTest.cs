using Soomla.Store;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each case starts from a clean engine, host and store, as their state is static, and runs the
/// host's steps as the example does.
/// </summary>
public abstract class EngineTest
{
	protected EngineTest()
	{
		Engine.Reset();
		Program.last.Clear();
		ScoreManager.score = 0;
		StoreEvents.OnSoomlaStoreInitialized = null;
		StoreEvents.OnMarketPurchase = null;
		StoreInventory.marketPays = false;
	}

	protected static void Run(params string[] steps)
	{
		foreach (string step in steps)
		{
			Program.Step(step);
		}
	}

	protected static T Last<T>() where T : MonoBehaviour
	{
		return (T)Program.last[typeof(T)];
	}

	protected static int Pref(string key)
	{
		return PlayerPrefs.GetInt(key, -1);
	}
}
