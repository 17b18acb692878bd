// The start: the host's part of a short play. Unity would load the scenes and run the scripts; here the
// scenes' objects are built in code, the player's finger is the CnInputManager stand-in, and contacts
// are sent as the physics engine would. Run it again with "continue" to resume on the saved floor.
using System;
using CnControls;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static GameStart start;
	public static Player player;
	public static Door door;
	public static Text lives, floorName;
	public static UIS uis;
	public static GameObject trap;

	public static void Main(string[] args)
	{
		Engine.NewRun("");
		Engine.Loaded = Build;
		Application.LoadLevel("Title");
		Engine.Run(0.5f);
		Console.WriteLine("Title: Continue " + (start.ContinueButton.activeSelf ? "shown" : "hidden"));
		if (args.Length > 0 && args[0] == "continue" && start.ContinueButton.activeSelf) {
			start.Continue();
			Engine.Run(0.5f);
			Show("Continue: resumed on");
		} else {
			start.NewGame();
			Console.WriteLine("New Game: menu " + (start.panel2.activeSelf ? "shown" : "hidden") + ", title " + (start.title.activeSelf ? "shown" : "hidden"));
			Play();
			Show("Through the door to");
			Play();
			Show("Through the door to");
			CnInputManager.SetAxis("Horizontal", 1);
			Enter(player.gameObject, trap);
			Engine.Run(2);
			Console.WriteLine("Into the trap: player " + (player ? "alive" : "gone") + ", lives " + lives.text
				+ ", " + (uis.MissPanel.activeSelf ? "MissPanel" : uis.GameOverPanel.activeSelf ? "GameOverPanel" : "no panel") + " shown");
		}
		Application.Quit();
		Console.WriteLine("Quit: floor " + PreviewLabs.PlayerPrefs.GetString("SceneName") + " saved in " + Application.persistentDataPath);
	}

	/// <summary>Walks right, jumps, lands, and walks into the door.</summary>
	static void Play()
	{
		CnInputManager.SetAxis("Horizontal", 1);
		Engine.Run(1);
		Console.WriteLine($"  walk right: x {player.transform.position.x:0.00}, facing {player.transform.eulerAngles.y}, steps {player.audi.shots}");
		CnInputManager.Press("Jump");
		Engine.Run(1 / 60f);
		string jump = player.ani.state;
		Engine.Run(0.1f);
		CnInputManager.Release("Jump");
		Engine.Run(0.2f);
		Console.WriteLine($"  jump: {jump}, then {player.ani.state} at y {player.transform.position.y:0.00}");
		// No gravity is simulated: the host sets the player back on the ground.
		player.transform.position = new Vector3(player.transform.position.x, 0, 0);
		Engine.Run(0.1f);
		Console.WriteLine($"  land: {player.ani.state}");
		Enter(player.gameObject, door.gameObject);
		Engine.Run(1);
		Console.WriteLine($"  door: {door.ani.state}, input stopped {player.Stop}");
		Engine.Run(1.1f);
	}

	static void Show(string what) => Console.WriteLine($"{what} floor {Application.loadedLevelName}: \"{floorName.text}\" shown, lives {lives.text}");

	/// <summary>Both sides of a trigger contact, as the physics engine sends it.</summary>
	public static void Enter(GameObject a, GameObject b)
	{
		a.SendMessage("OnTriggerEnter2D", b.GetComponent<Collider2D>(), SendMessageOptions.DontRequireReceiver);
		b.SendMessage("OnTriggerEnter2D", a.GetComponent<Collider2D>(), SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>An object built inactive, so that its fields are set before Awake.</summary>
	public static GameObject Make(string name, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.SetActive(false);
		return go;
	}

	public static GameObject Panel(string name, bool active)
	{
		var go = new GameObject(name);
		go.SetActive(active);
		return go;
	}

	/// <summary>The objects of a scene: the Title scene is a floor with the menu over it.</summary>
	public static void Build(string scene)
	{
		var bgm = Make("Audio");
		bgm.AddComponent<AudioSource>().Play();
		bgm.AddComponent<Audio>();
		bgm.SetActive(true);
		new GameObject("Save").AddComponent<Save>();
		Ground();
		player = BuildPlayer();
		door = BuildDoor(scene == "Title" ? 1 : int.Parse(scene) + 1);
		trap = Make("Trap");
		trap.AddComponent<BoxCollider2D>();
		trap.AddComponent<Damage>().BaraBara = true;
		trap.SetActive(true);
		lives = Label("Life");
		new GameObject("PlayerLife").AddComponent<PlayerLife>().LifeText = lives;
		if (scene == "Title") {
			var menu = Make("GameStart");
			start = menu.AddComponent<GameStart>();
			start.ContinueButton = Panel("ContinueButton", false);
			start.title = Panel("title", false);
			start.panel2 = Panel("panel2", true);
			menu.SetActive(true);
			return;
		}
		var ui = Make("UIS");
		uis = ui.AddComponent<UIS>();
		uis.Player = player.gameObject;
		uis.MissPanel = Panel("MissPanel", false);
		uis.GameOverPanel = Panel("GameOverPanel", false);
		uis.Fade = Panel("Fade", false);
		ui.SetActive(true);
		floorName = Label("FloorName");
		floorName.gameObject.SetActive(false);
		floorName.gameObject.AddComponent<Fadeinout2>().fadepanel = floorName;
		floorName.gameObject.SetActive(true);
	}

	/// <summary>A floor's ground collider, on layer 8.</summary>
	public static void Ground()
	{
		var ground = new GameObject("Ground") { layer = 8 };
		ground.AddComponent<BoxCollider2D>();
		ground.transform.position = new Vector3(0, -1, 0);
		ground.transform.localScale = new Vector3(40, 1, 1);
	}

	static Text Label(string name) => new GameObject(name).AddComponent<Text>();

	/// <summary>A Player standing on the ground, with its two checkpoints under its feet.</summary>
	public static Player BuildPlayer()
	{
		var go = Make("Player", "Player");
		var p = go.AddComponent<Player>();
		p.rigid = go.AddComponent<Rigidbody2D>();
		go.AddComponent<BoxCollider2D>();
		p.ani = go.AddComponent<Animator>();
		p.audi = go.AddComponent<AudioSource>();
		p.player = go.transform;
		p.speed = 3;
		p.layer = 1 << 8;
		p.check = new bool[2];
		p.checkpoint = new Transform[2];
		for (int i = 0; i < 2; i++) {
			p.checkpoint[i] = new GameObject("checkpoint").transform;
			p.checkpoint[i].SetParent(go.transform);
			p.checkpoint[i].localPosition = new Vector3(i * 0.4f - 0.2f, -0.6f, 0);
		}
		p.JumpSE = new AudioClip { name = "jump" };
		p.JumpSE2 = new AudioClip { name = "jump2" };
		p.StepSE = new AudioClip { name = "step" };
		p.barabaraDead = Engine.Prefab("BaraBaraDead");
		p.fireDead = Engine.Prefab("FireDead");
		p.waterDead = Engine.Prefab("WaterDead");
		go.SetActive(true);
		return p;
	}

	public static Door BuildDoor(int next)
	{
		var go = Make("Door", "Finish");
		go.transform.position = new Vector3(5, 0, 0);
		go.AddComponent<BoxCollider2D>();
		var d = go.AddComponent<Door>();
		d.ani = go.AddComponent<Animator>();
		d.DoorSprite = go.AddComponent<SpriteRenderer>();
		d.audi = go.AddComponent<AudioSource>();
		d.OpenSE = new AudioClip { name = "open" };
		d.NextSceneNum = next;
		go.SetActive(true);
		return d;
	}
}
