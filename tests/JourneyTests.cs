// The jobs a player meets on every floor and between floors.
using CnControls;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Prefs = PreviewLabs.PlayerPrefs;

/// <summary>
/// Runs the program from start to finish and checks what carries between floors: saved prefs,
/// lives, doors, deaths, game over, the ending, extra lives, flag switches, music and ads. Tests
/// build scenes with `Program.Build` or hook `Engine.Loaded`, so loading a floor rebuilds its
/// objects. This lets a test check which state outlives a reload. `Engine.NewRun` starts a fresh
/// run with the same save folder, so prefs survive it only once flushed.
/// </summary>
public class JourneyTests : Host
{
	[Fact]
	public void TheStartPlaysAFloorAndContinuesInASecondRun()
	{
		// Run with no arguments, the program ends on floor "2" with the miss panel. A second run
		// given "continue" shows the continue button, reloads floor "2" and has two lives left.
		Program.Main(new string[0]);
		Assert.Equal("2", Application.loadedLevelName);
		Assert.True(Program.uis.MissPanel.activeSelf);
		Program.Main(new[] { "continue" });
		Assert.True(Program.start.ContinueButton.activeSelf);
		Assert.Equal("2", Application.loadedLevelName);
		Assert.Equal("❤❤", Program.lives.text);
	}

	[Fact]
	public void TitleShowsContinueOnlyForASavedFloor()
	{
		Prefs.SetString("SceneName", "4");
		// Without the flush, the new run would not see the key, as the save test shows.
		Prefs.Flush();
		Engine.NewRun("Title");
		Program.Build("Title");
		Frame();
		Assert.True(Program.start.ContinueButton.activeSelf);
		Program.start.Continue();
		Frame();
		Assert.Equal("4", Application.loadedLevelName);

		Engine.NewRun("Title");
		Program.Build("Title");
		// Starting a new game hides `panel2`, shows the title and clears the saved floor, so the
		// next title run has no continue button.
		Program.start.NewGame();
		Assert.False(Program.start.panel2.activeSelf);
		Assert.True(Program.start.title.activeSelf);
		Engine.NewRun("Title");
		Program.Build("Title");
		Frame();
		Assert.False(Program.start.ContinueButton.activeSelf);
	}

	[Fact]
	public void AFloorIsSavedAndOnlyWhatIsFlushedIsKept()
	{
		var save = new GameObject("Save").AddComponent<Save>();
		Frame();
		Assert.Equal("1", Prefs.GetString("SceneName"));
		Engine.NewRun("Title");
		// An unflushed save is lost on a new run, and a `Save` on the title floor stores nothing.
		Assert.False(Prefs.HasKey("SceneName"));
		new GameObject("Save").AddComponent<Save>();
		Frame();
		Assert.False(Prefs.HasKey("SceneName"));

		Engine.NewRun("3");
		save = new GameObject("Save").AddComponent<Save>();
		Frame();
		// The pause message flushes the save, so floor "3" survives the next run.
		save.SendMessage("OnApplicationPause", true);
		Engine.NewRun("Title");
		Assert.Equal("3", Prefs.GetString("SceneName"));
	}

	[Fact]
	public void ThePlayerWalksAndJumpsOnlyFromTheGround()
	{
		Program.Ground();
		Player p = Program.BuildPlayer();
		CnInputManager.SetAxis("Horizontal", -1);
		Engine.Run(0.5f);
		// With a speed of 3 and the stick held left, the player reaches about -1.5 after 0.5 s,
		// turns to 180° and makes 4 or 5 step sounds. After 2 more seconds to the right, it is at
		// full speed.
		Assert.InRange(p.rigid.velocity.x, -1.6f, -1.4f);
		Assert.Equal(180, p.transform.eulerAngles.y);
		Assert.InRange(p.audi.shots, 4, 5);
		CnInputManager.SetAxis("Horizontal", 1);
		Engine.Run(2);
		Assert.Equal(new Vector2(3, 0), p.rigid.velocity);
		Assert.Equal(0, p.transform.eulerAngles.y);

		CnInputManager.SetAxis("Horizontal", 0);
		CnInputManager.Press("Jump");
		Frame();
		Assert.Equal("jumpstart", p.ani.state);
		Assert.Same(p.JumpSE, p.audi.lastShot);
		Engine.Run(0.5f);
		Assert.Equal("Jump", p.ani.state);
		float top = p.transform.position.y;
		Assert.InRange(top, 0.7f, 0.9f);
		// Pressing jump in mid-air leaves the height unchanged.
		CnInputManager.Press("Jump");
		Engine.Run(0.3f);
		Assert.Equal(top, p.transform.position.y);

		p.transform.position = Vector3.zero;
		Frame();
		Assert.Equal("Ground", p.ani.state);
		CnInputManager.Press("Jump");
		Frame();
		// Releasing jump after one frame cuts the jump short, between 0.2 and 0.4 instead of
		// between 0.7 and 0.9.
		CnInputManager.Release("Jump");
		Engine.Run(0.5f);
		Assert.InRange(p.transform.position.y, 0.2f, 0.4f);
	}

	[Fact]
	public void TheDoorOpensOnceClosesAndLoadsTheNextFloor()
	{
		Player p = Program.BuildPlayer();
		Door d = Program.BuildDoor(7);
		Program.Enter(p.gameObject, d.gameObject);
		// The second entry is ignored, so there is one sound. The door closes about 1 s later at
		// sorting order 2 and loads floor 7 about 1 s after that.
		Program.Enter(p.gameObject, d.gameObject);
		Assert.True(p.Stop);
		Assert.Equal("DoorOpen", d.ani.state);
		Assert.Equal(1, d.audi.shots);
		Engine.Run(1.05f);
		Assert.Equal("DoorClose", d.ani.state);
		Assert.Equal(2, d.DoorSprite.sortingOrder);
		Assert.Equal(2, d.audi.shots);
		Engine.Run(1);
		Assert.Equal("7", Application.loadedLevelName);
	}

	[Fact]
	public void EachDamageFlagKillsThePlayerWithItsEffect()
	{
		string[] effects = { "BaraBaraDead", "FireDead", "WaterDead" };
		for (int i = 0; i < 3; i++) {
			Player p = Program.BuildPlayer();
			GameObject trap = Thing("Trap");
			var damage = trap.AddComponent<Damage>();
			damage.BaraBara = i == 0;
			damage.Fire = i == 1;
			damage.Water = i == 2;
			// The trap's own trigger does not count. Only the player's entry kills, spawning the
			// effect for the set flag.
			damage.SendMessage("OnTriggerEnter2D", trap.GetComponent<Collider2D>());
			Frame();
			Assert.True(p);
			Program.Enter(p.gameObject, trap);
			Frame();
			Assert.False(p);
			Assert.Equal(1, Count(effects[i] + "(Clone)"));
		}
	}

	[Fact]
	public void AMissCostsALifeAndTheLastOneEndsTheGame()
	{
		Engine.Loaded = Program.Build;
		Program.Build("1");
		Frame();
		Assert.Equal("❤❤❤", Program.lives.text);
		Assert.True(GameObject.Find("BGM"));
		// Losing the player saves one life fewer, stops the music and shows the miss panel about
		// 1.5 s later.
		Object.Destroy(Program.player.gameObject);
		Engine.Run(0.1f);
		Assert.Equal(2, Prefs.GetInt("LIFE", 0));
		Assert.Equal("❤❤", Program.lives.text);
		Assert.False(GameObject.Find("BGM"));
		Assert.False(Program.uis.MissPanel.activeSelf);
		Engine.Run(1.5f);
		Assert.True(Program.uis.MissPanel.activeSelf);

		Prefs.SetInt("LIFE", 1);
		Program.uis.Retry();
		Engine.Run(0.1f);
		Assert.Equal("❤", Program.lives.text);
		Object.Destroy(Program.player.gameObject);
		// With the last life lost, the game-over panel appears instead of the miss panel. Going to
		// the title turns the banner on and loads "Title" about 2 s after the fade.
		Engine.Run(1.6f);
		Assert.True(Program.uis.GameOverPanel.activeSelf);
		Assert.False(Program.uis.MissPanel.activeSelf);
		Program.uis.Title();
		Assert.True(AdMobManager.bannerOn);
		Assert.True(Program.uis.Fade.activeSelf);
		Engine.Run(2.05f);
		Assert.Equal("Title", Application.loadedLevelName);
	}

	GameOver GameOverPanel() => Make<GameOver>("GameOverPanel", (g, go) => {
		g.admob = go.AddComponent<Interstitial>();
		g.Fade = Program.Panel("Fade", false);
	});

	[Fact]
	public void GameOverClearsTheSaveShowsTheAdAndGoesToTitle()
	{
		Prefs.SetString("SceneName", "5");
		Prefs.SetInt("LIFE", 1);
		Prefs.SetString("Lifeup", "5");
		GameOver over = GameOverPanel();
		Frame();
		// The save keys are cleared on the first frame. By 2.5 s, the ad has been shown and
		// destroyed and the title is loaded.
		Assert.False(Prefs.HasKey("SceneName") || Prefs.HasKey("LIFE") || Prefs.HasKey("Lifeup"));
		Engine.Run(2.5f);
		Assert.True(over.Fade.activeSelf);
		Assert.True(AdMobManager.bannerOn);
		Assert.True(InterstitialAd.Last.shown);
		Assert.True(InterstitialAd.Last.destroyed);
		Assert.Equal("Title", Application.loadedLevelName);

		Engine.NewRun("6");
		// With the ad offline, the title loads between 3.9 s and 4.1 s.
		InterstitialAd.Offline = true;
		GameOverPanel();
		Engine.Run(3.9f);
		Assert.Equal("6", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("Title", Application.loadedLevelName);
	}

	[Fact]
	public void TheEndingFadesShowsItsPanelAndGoesToTitle()
	{
		var player = new GameObject("Player");
		Make<Audio>("Audio");
		End end = Make<End>("End", (e, go) => {
			e.Player = player;
			e.EndPanel = Program.Panel("EndPanel", false);
			e.Fade = Program.Panel("Fade", false);
		});
		PlayerLife.Life = 3;
		Frame();
		Object.Destroy(player);
		// The player's loss costs one life and stops the music. The fade starts by 1.55 s, the end
		// panel is up by 4.55 s, and the title loads between 9.45 s and 9.55 s.
		Engine.Run(1.45f);
		Assert.Equal(2, PlayerLife.Life);
		Assert.False(GameObject.Find("BGM"));
		Assert.False(end.Fade.activeSelf);
		Engine.Run(0.1f);
		Assert.True(end.Fade.activeSelf);
		Engine.Run(3);
		Assert.True(end.EndPanel.activeSelf);
		Engine.Run(4.9f);
		Assert.Equal("1", Application.loadedLevelName);
		Engine.Run(0.1f);
		Assert.Equal("Title", Application.loadedLevelName);
	}

	[Fact]
	public void AnExtraLifeIsGoneWhenItsFloorIsLoadedAgain()
	{
		Text hearts = Program.Panel("Life", true).AddComponent<Text>();
		Make<PlayerLife>("PlayerLife", (l, go) => l.LifeText = hearts);
		LifeUp up = null;
		// Each load recreates the `LifeUp`, so the test can check whether a reload brings it back.
		Engine.Loaded = s => up = Make<LifeUp>("LifeUp", (l, go) => {
			go.AddComponent<BoxCollider2D>();
			l.effect = Engine.Prefab("Effect");
		});
		Engine.Loaded("1");
		Frame();
		Program.Enter(Program.BuildPlayer().gameObject, up.gameObject);
		Frame();
		Assert.Equal(4, PlayerLife.Life);
		Assert.Equal("❤❤❤❤", hearts.text);
		Assert.Equal(1, Count("Effect(Clone)"));
		Assert.False(up);
		// The collected extra life stays collected on another floor, and floor "1" removes its
		// `LifeUp` when loaded again.
		Application.LoadLevel("2");
		Frame();
		Assert.True(up);
		Application.LoadLevel("1");
		Engine.Run(0.1f);
		Assert.False(up);
	}

	[Fact]
	public void AFlagSwitchStaysOnForItsFloor()
	{
		FlagSwich flag = null;
		batu mark = null;
		var block = Thing("Block").GetComponent<Collider2D>();
		block.enabled = false;
		Engine.Loaded = s => {
			flag = Make<FlagSwich>("Flag", (f, go) => {
				f.ani = go.AddComponent<Animation>();
				f.audi = go.AddComponent<AudioSource>();
				f.TargetObj = Program.Panel("Target", false);
			});
			mark = Make<batu>("batu", (b, go) => { b.col = block; b.num = "1"; });
		};
		Engine.Loaded("1");
		Frame();
		Collide(flag, Thing("Player", "Player"));
		Assert.True(flag.TargetObj.activeSelf);
		Assert.True(flag.ani.isPlaying);
		Assert.Equal(1, flag.audi.shots);
		Assert.True(mark);
		// Reloading the floor removes the flag and `batu` objects and leaves the block's collider
		// enabled.
		Application.LoadLevel("1");
		Engine.Run(0.1f);
		Assert.True(flag.ani.isPlaying);
		Assert.False(flag);
		Assert.False(mark);
		Assert.True(block.enabled);
	}

	[Fact]
	public void OneBgmIsKeptAcrossFloorsUntilFloorTen()
	{
		Engine.Loaded = s => Make<Audio>("Audio");
		Engine.Loaded("1");
		GameObject bgm = GameObject.Find("BGM");
		Application.LoadLevel("2");
		Engine.Run(0.1f);
		Assert.Same(bgm, GameObject.Find("BGM"));
		// On floor "2", the first BGM object is kept and the new `Audio` object is removed. On
		// floor "10", the BGM is gone.
		Assert.Equal(0, Count("Audio"));
		Application.LoadLevel("10");
		Engine.Run(0.1f);
		Assert.False(GameObject.Find("BGM"));
	}

	[Fact]
	public void TheBannerShowsOnceBannerOnIsSet()
	{
		new GameObject("AdMob").AddComponent<AdMobManager>();
		Frame();
		Assert.False(BannerView.Last.shown);
		// The banner shows only on a frame after `bannerOn` is set.
		AdMobManager.bannerOn = true;
		Frame();
		Assert.True(BannerView.Last.shown);
	}
}
