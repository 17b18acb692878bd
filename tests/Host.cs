// The host's part for the tests: each test is a new run of the program, on a floor "1" of its own,
// with its own save folder. Tests run one at a time, since the game's state is static.
using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Host
{
	protected Host()
	{
		Engine.NewRun("1");
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString());
		CnControls.CnInputManager.SetAxis("Horizontal", 0);
		PlayerLife.Stop = false;
		AdMobManager.bannerOn = false;
		InterstitialAd.Offline = false;
	}

	/// <summary>A script on an object of its own, its fields set before Awake.</summary>
	protected static T Make<T>(string name, Action<T, GameObject> set = null) where T : MonoBehaviour, new()
	{
		GameObject go = Program.Make(name);
		var t = go.AddComponent<T>();
		set?.Invoke(t, go);
		go.SetActive(true);
		return t;
	}

	protected static GameObject Thing(string name, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.AddComponent<BoxCollider2D>();
		return go;
	}

	protected static Transform At(float x, float y)
	{
		var t = new GameObject("point").transform;
		t.position = new Vector3(x, y, 0);
		return t;
	}

	protected static void Collide(MonoBehaviour target, GameObject other, string phase = "Enter") =>
		target.SendMessage("OnCollision" + phase + "2D", new Collision2D { gameObject = other }, SendMessageOptions.DontRequireReceiver);

	protected static void Trigger(MonoBehaviour target, GameObject other, string phase = "Enter") =>
		target.SendMessage("OnTrigger" + phase + "2D", other.GetComponent<Collider2D>(), SendMessageOptions.DontRequireReceiver);

	protected static int Count(string name) => Engine.objects.Count(g => g.name == name);

	protected static void Frame() => Engine.Run(1 / 60f);
}
