// The floors' traps, lifts and screen effects.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the floor gimmicks one scene at a time, through the fake engine's clock and hand-sent
/// collision and trigger messages, and checks spawning, motion, sounds, animation states and
/// destruction. `Body` and `LiftPrefab` build the prefabs that spawners clone, and `Cannon` sets a
/// cannon's fields by reflection. `Make` wires each script's fields before the object goes active.
/// `Engine.PhysicsStep` repeats stay messages or forces on every physics step, and a test must set
/// it back to null before checking what happens once contact ends. Timings are asserted on both
/// sides of each expected moment, such as 0.95 s and 1.05 s, to pin each event inside a narrow
/// window.
/// </summary>
public class GimmickTests : Host
{
	static GameObject Body(string name, string tag = "Untagged", bool prefab = false)
	{
		// The tag is applied only on the new-object branch, so a prefab body keeps whatever tag
		// `Engine.Prefab` gives it.
		GameObject go = prefab ? Engine.Prefab(name) : new GameObject(name) { tag = tag };
		go.AddComponent<Rigidbody2D>();
		go.AddComponent<BoxCollider2D>();
		return go;
	}

	static GameObject LiftPrefab<T>(string name, float speed) where T : MonoBehaviour, new()
	{
		GameObject lift = Body(name, prefab: true);
		var script = lift.AddComponent<T>();
		// `Type.GetField(string)` finds public fields only, so the `rigid` and `speed` fields must
		// be public on `T`, or `SetValue` throws. Going by name lets one helper serve both `Lift`
		// and `Lift2`.
		typeof(T).GetField("rigid").SetValue(script, lift.GetComponent<Rigidbody2D>());
		typeof(T).GetField("speed").SetValue(script, speed);
		return lift;
	}

	[Fact]
	public void TheSwitchStartsTheLiftsOnce()
	{
		var spawner = Make<LiftInstant_Swich>("Spawner", (l, go) => {
			l.UpLift = LiftPrefab<Lift>("Lift", 1);
			l.Dposi = At(0, -5);
			l.Instanttime = 2;
			l.audi = go.AddComponent<AudioSource>();
		});
		var swich = Make<Swich>("Switch", (s, go) => {
			s.ani = go.AddComponent<Animation>();
			s.audi = go.AddComponent<AudioSource>();
			s.TargetObj = spawner.gameObject;
		});
		// A full second with no contact must spawn nothing, so lifts wait for the switch.
		Engine.Run(1);
		Assert.Equal(0, Count("Lift(Clone)"));
		GameObject player = Thing("Player", "Player");
		// Two collisions but only one sound shot, so a second touch is ignored once the switch is
		// on.
		Collide(swich, player);
		Collide(swich, player);
		Assert.Equal(1, swich.audi.shots);
		Assert.True(swich.ani.isPlaying);
		Assert.True(spawner.audi.isPlaying);
		// The first lift appears one frame after the switch. The next one comes `Instanttime` (2
		// s) later, which is why 2.05 s gives two clones.
		Frame();
		Assert.Equal(1, Count("Lift(Clone)"));
		Engine.Run(2.05f);
		Assert.Equal(2, Count("Lift(Clone)"));
	}

	[Fact]
	public void LiftsSpawnMoveAndGo()
	{
		Make<LiftInstant>("Up", (l, go) => {
			l.UpLift = LiftPrefab<Lift>("UpLift", 2);
			l.DownLift = LiftPrefab<Lift2>("DownLift", 1);
			l.Dposi = At(0, -5);
			l.Uposi = At(0, 5);
			l.Instanttime = 30;
		});
		Make<LiftInstant>("Down", (l, go) => {
			l.DownLift = LiftPrefab<Lift2>("SideLift", 1);
			l.Uposi = At(0, 5);
			l.Instanttime = 30;
		});
		// After one frame, "Up" has cloned only its up lift and "Down" its side lift. No
		// `DownLift` clone exists yet, since `Instanttime` is 30 s.
		Frame();
		GameObject up = GameObject.Find("UpLift(Clone)"), side = GameObject.Find("SideLift(Clone)");
		Assert.Equal(0, Count("DownLift(Clone)"));
		Engine.Run(1);
		// Spawned at `Dposi` y = -5 with speed 2, the up lift should be near -5 + 2 × 1 = -3 after
		// one second. The side lift, started from `Uposi` x = 0 at speed 1, should be near x = 1.
		Assert.InRange(up.transform.position.y, -3.1f, -2.9f);
		Assert.InRange(side.transform.position.x, 0.9f, 1.1f);
		// A total of about 10.1 s has passed, and both spawned lifts are expected to be destroyed
		// by then.
		Engine.Run(9.1f);
		Assert.False(up);
		Assert.False(side);

		GameObject player = Thing("Player", "Player");
		var speedup = Make<Lift_speedup>("Speedup", (l, go) => { l.rigid = go.AddComponent<Rigidbody2D>(); l.speed = 1; });
		var ridden = Make<Lift_speedup2>("Ridden", (l, go) => {
			l.rigid = go.AddComponent<Rigidbody2D>();
			l.speed = 2;
			l.audi = go.AddComponent<AudioSource>();
		});
		Engine.Run(0.1f);
		// Without contact, `Lift_speedup` moves at its base speed of 1, and `Lift_speedup2` stays
		// still.
		Assert.Equal(1, speedup.rigid.velocity.y);
		Assert.Equal(0, ridden.rigid.velocity.y);
		// Stay messages are re-sent every physics step, so the contact lasts for the whole run
		// rather than a single call.
		Engine.PhysicsStep = () => { Collide(speedup, player, "Stay"); Collide(ridden, player, "Stay"); };
		Engine.Run(0.1f);
		// While ridden, the `Lift_speedup` speed of 1 is expected to show as 4. `Lift_speedup2`
		// moves at its own speed of 2 and plays its sound.
		Assert.Equal(4, speedup.rigid.velocity.y);
		Assert.Equal(2, ridden.rigid.velocity.y);
		Assert.True(ridden.audi.isPlaying);
		// Clear the hook before sending Exit, or the next physics step would restore the contact.
		Engine.PhysicsStep = null;
		Collide(speedup, player, "Exit");
		Collide(ridden, player, "Exit");
		Engine.Run(0.1f);
		Assert.Equal(1, speedup.rigid.velocity.y);
		Assert.Equal(0, ridden.rigid.velocity.y);
		Assert.False(ridden.audi.isPlaying);

		// With a 90° z rotation and speed 2, the expected x near -2 after one second means the
		// motion is turned to point along negative x.
		var yuka = Make<moveYUKA>("YUKA", (m, go) => { m.speed = 2; go.transform.eulerAngles = new Vector3(0, 0, 90); });
		Engine.Run(1);
		Assert.InRange(yuka.transform.position.x, -2.1f, -1.9f);
	}

	/// <summary>
	/// Each cannon type gets the same field set by name through reflection, with `Attacktime` fixed
	/// at 1 s. `taihou3` takes an array of two shot prefabs in `tama`, and the others take a single
	/// prefab.
	/// </summary>
	static T Cannon<T>(Sprite fire, GameObject shot) where T : MonoBehaviour, new() => Make<T>(typeof(T).Name, (t, go) => {
		go.AddComponent<BoxCollider2D>();
		typeof(T).GetField("posi").SetValue(t, go.transform);
		typeof(T).GetField("thissp").SetValue(t, go.AddComponent<SpriteRenderer>());
		typeof(T).GetField("Attacksp").SetValue(t, fire);
		typeof(T).GetField("Attacktime").SetValue(t, 1f);
		typeof(T).GetField("ani").SetValue(t, go.AddComponent<Animator>());
		typeof(T).GetField("tama").SetValue(t, t is taihou3 ? new[] { shot, shot } : shot);
	});

	[Fact]
	public void CannonsFireOneShotPerAttackThatKillsOrBounces()
	{
		var fire = new Sprite();
		GameObject shot = Body("Tama", prefab: true);
		var tama = shot.AddComponent<tama>();
		tama.rigid = shot.GetComponent<Rigidbody2D>();
		tama.speed = -3;
		tama.effect = Engine.Prefab("Boom");
		var cannon = Cannon<taihou>(fire, shot);
		// With `Attacktime` 1, the animator has no state at 0.9 s and shows "taihou" by 1.1 s.
		Engine.Run(0.9f);
		Assert.Null(cannon.ani.state);
		Engine.Run(0.2f);
		Assert.Equal("taihou", cannon.ani.state);
		// Setting the sprite to `Attacksp` stands for the animation reaching its attack frame,
		// which is when a shot is fired.
		cannon.thissp.sprite = fire;
		Engine.Run(0.5f);
		GameObject flying = GameObject.Find("Tama(Clone)");
		Assert.Equal(1, Count("Tama(Clone)"));
		// The shot's speed of -3 carries it about 3 × 0.5 = 1.5 to the left of the cannon in half
		// a second.
		Assert.InRange(flying.transform.position.x, -1.6f, -1.3f);
		Player p = Program.BuildPlayer();
		Program.Enter(flying, p.gameObject);
		Frame();
		// Entering the player destroys both the player and the shot, and leaves exactly one "Boom"
		// clone.
		Assert.False(p);
		Assert.False(flying);
		Assert.Equal(1, Count("Boom(Clone)"));
		Object.Destroy(cannon.gameObject);

		var ranged = Cannon<taihou2>(fire, shot);
		var random = Cannon<taihou3>(fire, shot);
		ranged.thissp.sprite = random.thissp.sprite = fire;
		// `taihou2` shows no animation after a full second without the player, unlike `taihou`.
		Engine.Run(1);
		Assert.Null(ranged.ani.state);
		GameObject player = Thing("Player", "Player");
		Engine.PhysicsStep = () => { Trigger(ranged, player, "Stay"); Trigger(random, player, "Stay"); };
		Engine.Run(0.1f);
		Assert.Equal("taihou", ranged.ani.state);
		Assert.Equal("taihou", random.ani.state);
		// Each stay-triggered cannon fires exactly one shot, so there are two clones in all.
		Assert.Equal(2, Count("Tama(Clone)"));

		var bound = Make<tamaBound>("Bound", (b, go) => {
			b.rigid = go.AddComponent<Rigidbody2D>();
			go.AddComponent<BoxCollider2D>();
			b.speed = 3;
			b.audi = go.AddComponent<AudioSource>();
			b.effect = Engine.Prefab("Spark");
		});
		Frame();
		// Each wall trigger flips the sign of `speed`, 3 → -3 → 3, and plays one sound.
		Trigger(bound, Thing("Wall"));
		Assert.Equal(-3, bound.speed);
		Trigger(bound, Thing("Wall"));
		Assert.Equal(3, bound.speed);
		Assert.Equal(2, bound.audi.shots);
		// A "Tama"-tagged contact destroys the bouncing shot within a frame and spawns one
		// "Spark".
		Trigger(bound, Thing("Other", "Tama"));
		Frame();
		Assert.False(bound);
		Assert.Equal(1, Count("Spark(Clone)"));
	}

	[Fact]
	public void BlocksFallCrumbleAndFlee()
	{
		var falling = Make<otirublock>("otiru", (o, go) => {
			o.rigid = go.AddComponent<Rigidbody2D>();
			o.rigid.isKinematic = true;
			o.time = 1;
			o.ani = go.AddComponent<Animation>();
			o.audi = go.AddComponent<AudioSource>();
			o.Effect = Program.Panel("Effect", true);
		});
		// With `time` 1, the animation is still off at 0.25 s and is running by 0.35 s, while the
		// body stays kinematic.
		Engine.Run(0.25f);
		Assert.False(falling.ani.isPlaying);
		Engine.Run(0.1f);
		Assert.True(falling.ani.isPlaying);
		Assert.True(falling.rigid.isKinematic);
		// The added force makes the release show as a negative y velocity. By 1.05 s the block is
		// no longer kinematic.
		Engine.PhysicsStep = () => falling.rigid.AddForce(new Vector2(0, -9.8f));
		Engine.Run(0.7f);
		Assert.False(falling.rigid.isKinematic);
		Assert.True(falling.rigid.velocity.y < 0);
		Assert.Equal(0, falling.audi.shots);
		// Zeroing the velocity counts as landing: the block turns kinematic again, hides `Effect`,
		// and plays its one sound.
		Engine.PhysicsStep = () => falling.rigid.velocity = Vector2.zero;
		Engine.Run(0.1f);
		Assert.True(falling.rigid.isKinematic);
		Assert.False(falling.Effect.activeSelf);
		Assert.Equal(1, falling.audi.shots);

		GameObject player = Thing("Player", "Player");
		var crumbling = Make<kuzureruBlock>("kuzureru", (k, go) => {
			k.Bcol = go.AddComponent<BoxCollider2D>();
			k.thissp = go.AddComponent<SpriteRenderer>();
			k.sp = new Sprite();
			k.GarekiEeffect = Program.Panel("Gareki", false);
		});
		// One player trigger disables the collider, shows the rubble object and swaps in `sp`.
		Trigger(crumbling, player);
		Assert.False(crumbling.Bcol.enabled);
		Assert.True(crumbling.GarekiEeffect.activeSelf);
		Assert.Same(crumbling.sp, crumbling.thissp.sprite);

		var fleeing = Make<NigeruBlock>("Nigeru", (n, go) => {
			n.Block = new GameObject("Block").transform;
			n.Block.SetParent(go.transform);
			n.MovePosi = new GameObject("MovePosi").transform;
			n.MovePosi.SetParent(go.transform);
			n.MovePosi.localPosition = new Vector3(3, 0, 0);
			n.speed = 1;
			n.audi = go.AddComponent<AudioSource>();
			// The parent is moved away from the origin so the check reads the block's local offset
			// toward `MovePosi`, not its world position.
			go.transform.position = new Vector3(10, 0, 0);
		});
		Engine.Run(0.5f);
		Assert.Equal(0, fleeing.Block.localPosition.x);
		// The block stays at local x 0 until the player triggers it, then reaches `MovePosi`'s
		// local x of 3 within 2 s.
		Trigger(fleeing, player);
		Assert.True(fleeing.audi.isPlaying);
		Engine.Run(2);
		Assert.InRange(fleeing.Block.localPosition.x, 3f, 3.1f);

		var toge = Make<guraguratoge>("toge", (g, go) => {
			g.rigid = go.AddComponent<Rigidbody2D>();
			g.rigid.gravityScale = 0;
			g.ani = go.AddComponent<Animation>();
			g.ani.Play();
			g.Col = Program.Panel("Col", false);
			g.Damagecol = go.AddComponent<BoxCollider2D>();
		});
		// The trigger shows `Col`, stops the animation and drops the body with a gravity scale of
		// 1.5.
		Trigger(toge, player);
		Assert.True(toge.Col.activeSelf);
		Assert.False(toge.ani.isPlaying);
		Assert.Equal(1.5f, toge.rigid.gravityScale);
		// Hitting the ground disables `Damagecol`, and the object is destroyed about 1 s later,
		// between 0.95 s and 1.05 s.
		Collide(toge, Thing("Ground"));
		Assert.False(toge.Damagecol.enabled);
		Engine.Run(0.95f);
		Assert.True(toge);
		Engine.Run(0.1f);
		Assert.False(toge);
	}

	[Fact]
	public void MonstersHurtOnlyWhileAttackingAndReArm()
	{
		var attack = new Sprite();
		GameObject player = Thing("Player", "Player");
		var door = Make<DoorMonstar>("DoorMonstar", (d, go) => {
			d.Damagecol = go.AddComponent<BoxCollider2D>();
			d.thissp = go.AddComponent<SpriteRenderer>();
			d.Attacksp = attack;
			d.ani = go.AddComponent<Animator>();
			d.audi = go.AddComponent<AudioSource>();
		});
		var ankou = Make<LifeAnkou>("LifeAnkou", (a, go) => {
			a.Damagecol = go.AddComponent<CircleCollider2D>();
			a.thissp = go.AddComponent<SpriteRenderer>();
			a.Attacksp = attack;
			a.ani = go.AddComponent<Animator>();
			a.audi = go.AddComponent<AudioSource>();
		});
		var obake = Make<obakeblock>("obake", (o, go) => {
			o.ani = go.AddComponent<Animator>();
			o.sp = go.AddComponent<SpriteRenderer>();
			o.ActionSp = attack;
			o.colobj = Program.Panel("col", true);
		});
		// All three start harmless: damage colliders are off and `colobj` is hidden.
		Frame();
		Assert.False(door.Damagecol.enabled || ankou.Damagecol.enabled || obake.colobj.activeSelf);
		Trigger(door, player);
		Trigger(ankou, player);
		Trigger(obake, player, "Stay");
		Assert.Equal("DoorMonstar", door.ani.state);
		Assert.Equal("LifeAnkou", ankou.ani.state);
		Assert.Equal("obake_block", obake.ani.state);
		Assert.Equal(2, ankou.thissp.sortingOrder);
		// The damage parts switch on only on the frame when each sprite equals the attack sprite.
		door.thissp.sprite = ankou.thissp.sprite = obake.sp.sprite = attack;
		Frame();
		Assert.True(door.Damagecol.enabled && ankou.Damagecol.enabled && obake.colobj.activeSelf);

		obake.ani.Play("idle");
		// A retrigger 0.9 s after the first attack is ignored, so the door still has one shot, and
		// `obake` keeps "idle". After 1.1 s the door attacks again.
		Engine.Run(0.9f);
		Trigger(door, player);
		Trigger(obake, player, "Stay");
		Assert.Equal(1, door.audi.shots);
		Assert.Equal("idle", obake.ani.state);
		Engine.Run(0.2f);
		Trigger(door, player);
		Assert.Equal(2, door.audi.shots);
		// About 2.1 s after their first attack, `LifeAnkou` records its sound and `obake` returns
		// to "obake_block".
		Engine.Run(1);
		Trigger(ankou, player);
		Trigger(obake, player, "Stay");
		Assert.Equal(1, ankou.audi.shots);
		Assert.Equal("obake_block", obake.ani.state);
	}

	[Fact]
	public void FireTrapsAndFishSpringOnThePlayer()
	{
		GameObject player = Thing("Player", "Player");
		GameObject fire = Engine.Prefab("Fire");
		var push = fire.AddComponent<Fire2>();
		push.rigid = fire.AddComponent<Rigidbody2D>();
		push.y = 100;
		// With `on` set, the first player trigger fires. The trap is gone within 0.1 s, and the
		// clone rises with a y velocity of 2.
		var sure = Make<FireTrap>("Sure", (f, go) => { f.Fire = fire; f.on = true; go.transform.position = new Vector3(4, 2, 0); });
		Trigger(sure, player);
		Engine.Run(0.1f);
		Assert.False(sure);
		GameObject lit = GameObject.Find("Fire(Clone)");
		Assert.Equal(2, lit.GetComponent<Rigidbody2D>().velocity.y);
		Assert.True(lit.transform.position.y > 2);

		// A fixed seed makes the random draws of the chance trap repeat from run to run.
		Random.InitState(1);
		var chance = Make<FireTrap>("Chance", (f, go) => f.Fire = fire);
		for (int i = 0; i < 10; i++) {
			// Ten non-player triggers never set it off.
			Trigger(chance, Thing("Rock"));
			Frame();
		}
		Assert.True(chance);
		int tries = 0;
		for (; chance && tries < 30; tries++) {
			Trigger(chance, player);
			Frame();
		}
		Assert.False(chance);
		// The seeded trap goes off on a player trigger after more than one try but before the cap.
		// Together with the first trap, that leaves two fire clones.
		Assert.InRange(tries, 2, 29);
		Assert.Equal(2, Count("Fire(Clone)"));

		GameObject fishPrefab = Body("Fish", prefab: true);
		var fish = fishPrefab.AddComponent<fish>();
		fish.rigid = fishPrefab.GetComponent<Rigidbody2D>();
		fish.rigid.isKinematic = true;
		fish.direction = new Vector2(0, 500);
		fish.audi = fishPrefab.AddComponent<AudioSource>();
		fish.effect = fishPrefab.AddComponent<ParticleSystem>();
		var spawner = Make<FishInstant>("FishInstant", (f, go) => f.InstantFish = fishPrefab);
		// The spawner holds its first fish after one frame. Two triggers are sent, but only that
		// fish launches.
		Frame();
		var first = spawner.Fish.GetComponent<fish>();
		Trigger(spawner, player);
		Trigger(spawner, player);
		Engine.Run(0.2f);
		Assert.False(first.rigid.isKinematic);
		Assert.True(first.effect.enableEmission && first.audi.isPlaying);
		Assert.True(first.transform.position.y > 0);
		// The effect is off on the way up and comes back once the fish falls fast, here at a y
		// velocity of -20.
		Engine.Run(0.2f);
		Assert.False(first.effect.enableEmission);
		first.rigid.velocity = new Vector2(0, -20);
		Engine.Run(0.5f);
		Assert.True(first.effect.enableEmission);
		// The launched fish is gone by about 3.1 s, and the spawner holds a fresh fish that reacts
		// to the next trigger.
		Engine.Run(2.2f);
		Assert.False(first);
		Assert.True(spawner.Fish);
		Trigger(spawner, player);
		Engine.Run(0.1f);
		Assert.True(spawner.Fish.GetComponent<fish>().audi.isPlaying);
	}

	[Fact]
	public void SpikesStrikeAtTheirTimeThenEveryTwoSeconds()
	{
		var toge = Make<togeTrrap>("toge", (t, go) => {
			t.ani = go.AddComponent<Animation>();
			t.audi = go.AddComponent<AudioSource>();
			t.time = 0.5f;
		});
		// With `time` 0.5, the first strike lands between 0.45 s and 0.55 s. The next lands 2 s
		// later, between 2.45 s and 2.55 s.
		Engine.Run(0.45f);
		Assert.Equal(0, toge.audi.shots);
		Engine.Run(0.1f);
		Assert.Equal(1, toge.audi.shots);
		Assert.True(toge.ani.isPlaying);
		Engine.Run(1.9f);
		Assert.Equal(1, toge.audi.shots);
		Engine.Run(0.1f);
		Assert.Equal(2, toge.audi.shots);
	}

	[Fact]
	public void TheFanSpinsPushesAndRests()
	{
		GameObject player = Body("Player", "Player");
		var fan = Make<propera>("Fan", (f, go) => {
			go.AddComponent<BoxCollider2D>();
			f.Propera = go.transform;
			f.time = 1;
			f.power = 10;
			f.up = true;
			f.audi = go.AddComponent<AudioSource>();
			f.effect = Program.Panel("Wind", false);
		});
		// The player stays in the wind on every physics step until the hook is cleared.
		Engine.PhysicsStep = () => Trigger(fan, player, "Stay");
		Engine.Run(0.5f);
		Assert.True(fan.audi.isPlaying && fan.effect.activeSelf);
		Assert.True(fan.transform.eulerAngles.z > 0);
		Vector2 v = player.GetComponent<Rigidbody2D>().velocity;
		Assert.Equal(0, v.x);
		// With `up` set, the push is purely vertical, and after half a second y is between 1 and
		// 1.4.
		Assert.InRange(v.y, 1f, 1.4f);
		Engine.PhysicsStep = null;
		float sokudo = fan.sokudo;
		// Exit halves `sokudo` at once. The fan keeps winding down with sound for at least another
		// second.
		Trigger(fan, player, "Exit");
		Assert.Equal(sokudo / 2, fan.sokudo);
		Engine.Run(1);
		Assert.True(fan.audi.isPlaying);
		Assert.InRange(fan.sokudo, 0.1f, 0.4f);
		// By 1.5 s after the exit, sound and effect are off. The fan restarts between 3.3 s and
		// 3.6 s after the exit.
		Engine.Run(0.5f);
		Assert.False(fan.audi.isPlaying || fan.effect.activeSelf);
		Engine.Run(1.8f);
		Assert.False(fan.audi.isPlaying);
		Engine.Run(0.3f);
		Assert.True(fan.audi.isPlaying);
	}

	[Fact]
	public void ASpringBouncesThePlayerAndJumpStopEndsIt()
	{
		Player p = Program.BuildPlayer();
		var spring = Make<Bound>("Bound", (b, go) => b.ani = go.AddComponent<Animator>());
		spring.tag = "Bound";
		spring.gameObject.AddComponent<BoxCollider2D>();
		// Entering a "Bound"-tagged object plays "bound", starts a jump and plays `JumpSE2`. The
		// jump ends between 0.4 s and 0.5 s.
		Program.Enter(p.gameObject, spring.gameObject);
		Assert.Equal("bound", spring.ani.state);
		Assert.True(p.jump);
		Assert.Same(p.JumpSE2, p.audi.lastShot);
		Engine.Run(0.4f);
		Assert.True(p.jump);
		Engine.Run(0.1f);
		Assert.False(p.jump);
		Program.Enter(p.gameObject, spring.gameObject);
		// A "JumpStop" entry right after a bounce cancels the jump at once.
		Program.Enter(p.gameObject, Thing("Stop", "JumpStop"));
		Assert.False(p.jump);
	}

	[Fact]
	public void BlocksTurnSpinSwingAndWander()
	{
		var turning = Make<kaitenblock>("kaitenblock", (k, go) => {
			k.rigid = go.AddComponent<Rigidbody2D>();
			k.Speed = 90;
			k.RotateTime = 1;
			k.audi = go.AddComponent<AudioSource>();
		});
		var spinning = Make<kaiten>("kaiten", (k, go) => { k.rigid = go.AddComponent<Rigidbody2D>(); k.speed = 45; });
		var seesaw = Make<si_so_>("si_so_", (s, go) => { s.rigid = go.AddComponent<Rigidbody2D>(); s.rigid.rotation = 30; });
		var part = new GameObject("part");
		var rope = Make<ROPE>("ROPE", (r, go) => {
			r.rigid = go.AddComponent<Rigidbody2D>();
			r.rigid.velocity = new Vector2(2, -1);
			part.transform.SetParent(go.transform);
		});
		var walker = Make<RandamMove>("RandamMove", (r, go) => r.rigid = go.AddComponent<Rigidbody2D>());
		// `si_so_` starts at 30° and swings back with negative angular velocity. `ROPE` keeps its
		// given velocity while its child exists.
		Engine.Run(0.1f);
		Assert.True(seesaw.rigid.angularVelocity < 0);
		Assert.Equal(new Vector2(2, -1), rope.rigid.velocity);
		Engine.Run(1.1f);
		// `kaitenblock` turns 90° in its first second with one sound, holds until after 1.9 s, and
		// reaches 180° by 3.1 s with a second sound.
		Assert.Equal(90, turning.rigid.rotation);
		Assert.Equal(1, turning.audi.shots);
		// At 45°/s, `kaiten` is near 45 × 1.2 = 54° after 1.2 s.
		Assert.InRange(spinning.rigid.rotation, 53, 55);
		// Once the rope's child is destroyed, its velocity becomes horizontal with a magnitude of
		// 2.
		Object.Destroy(part);
		Engine.Run(0.1f);
		Assert.Equal(2, Mathf.Abs(rope.rigid.velocity.x));
		Assert.Equal(0, rope.rigid.velocity.y);
		Engine.Run(0.6f);
		Assert.Equal(90, turning.rigid.rotation);
		Engine.Run(1.2f);
		Assert.Equal(180, turning.rigid.rotation);
		Assert.Equal(2, turning.audi.shots);
		bool left = false, right = false;
		for (int i = 0; i < 60; i++) {
			Frame();
			// `RandamMove` always moves at 0.3 in x, and 60 frames are expected to show both
			// directions.
			Assert.Equal(0.3f, Mathf.Abs(walker.rigid.velocity.x));
			left |= walker.rigid.velocity.x < 0;
			right |= walker.rigid.velocity.x > 0;
		}
		Assert.True(left && right);
	}

	[Fact]
	public void AnObjectGoesAfterItsTime()
	{
		// With `time` 1, the object survives 0.95 s and is gone by 1.05 s.
		var d = Make<Destroy>("Destroy", (x, go) => x.time = 1);
		Engine.Run(0.95f);
		Assert.True(d);
		Engine.Run(0.1f);
		Assert.False(d);
	}

	/// <summary>
	/// White at zero alpha, the starting colour of the click-driven fade text.
	/// </summary>
	static Color Clear => new Color(1, 1, 1, 0);

	[Fact]
	public void FadesRiseFallAndGo()
	{
		var fadeOut = Make<FadeOut>("FadeOut", (f, go) => f.fadepanel = go.AddComponent<Image>());
		// Starting from black at an alpha of 1, `FadeOut` is near 0.5 after 0.5 s and is destroyed
		// by 1 s.
		fadeOut.fadepanel.color = new Color(0, 0, 0, 1);
		var fadeIn = Make<Fadein>("Fadein", (f, go) => f.fadepanel = go.AddComponent<Image>());
		var inOut = Make<Fadeinout>("Fadeinout", (f, go) => f.fadepanel = go.AddComponent<Image>());
		var floor = Make<Fadeinout2>("Fadeinout2", (f, go) => f.fadepanel = go.AddComponent<Text>());
		GameObject canvas = Program.Panel("Canvas", true);
		var click = Make<Fadeinout3>("Fadeinout3", (f, go) => {
			f.fadepanel = go.AddComponent<Text>();
			f.fadepanel.color = Clear;
			f.canvas = canvas;
			go.transform.SetParent(canvas.transform);
		});
		Engine.Run(0.5f);
		Assert.InRange(fadeOut.fadepanel.color.a, 0.49f, 0.53f);
		Assert.InRange(fadeIn.fadepanel.color.a, 0.72f, 0.76f);
		// The expected text carries the floor name "1" that `Host` gives each run.
		Assert.Equal("1階", floor.fadepanel.text);
		// The first click does not remove the clicked fade. A second click removes it and its
		// canvas within 1.3 s.
		click.click();
		Engine.Run(0.5f);
		Assert.False(fadeOut);
		Assert.InRange(inOut.fadepanel.color.a, 0.77f, 0.81f);
		Engine.Run(1.5f);
		Assert.False(floor);
		// `Fadeinout` is near 0.79 at 1 s, below 0.6 by 2.5 s and gone by 3 s.
		Assert.True(inOut.fadepanel.color.a < 0.6f);
		Engine.Run(0.5f);
		Assert.False(inOut);
		Assert.True(click);
		click.click();
		Engine.Run(1.3f);
		Assert.False(click);
		Assert.False(canvas);
	}

	[Fact]
	public void TheCameraKeepsFourToThree()
	{
		// Sets the screen size, then builds and activates a camera with `AspectUtility` and reads
		// back its viewport rect.
		Rect Aspect(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
			GameObject go = Program.Make("Camera");
			var camera = go.AddComponent<Camera>();
			go.AddComponent<AspectUtility>();
			go.SetActive(true);
			return camera.rect;
		}
		// Rounding to four places lets float results compare exactly.
		float[] Round(params float[] f) => System.Array.ConvertAll(f, x => System.MathF.Round(x, 4));
		Rect wide = Aspect(1920, 1080), tall = Aspect(1080, 1920);
		// At 16:9, a 4:3 view takes (4/3)/(16/9) = 0.75 of the width, centred at x = (1 - 0.75) /
		// 2 = 0.125.
		Assert.Equal(Round(0.125f, 0, 0.75f, 1), Round(wide.x, wide.y, wide.width, wide.height));
		// At 1080×1920, the 4:3 height is 0.5625 × 0.5625 × 4/3 = 0.421875, centred at y ≈ 0.289.
		float height = 1080f / 1920 * 1080 / 1920 * 4 / 3;
		Assert.Equal(Round(0, (1 - height) / 2, 1, height), Round(tall.x, tall.y, tall.width, tall.height));
	}
}
