// The start: the host's part of the engine. It builds the scene that the engine would load, feeds
// the player's input from standard input (a line each: click X Y, key Escape, wait S,
// send OBJECT METHOD, hit VX VY VZ), runs the frames and prints what comes out.
using System;
using System.Linq;
using UnityEngine;

public static class Example
{
	/// <summary>
	/// The length of a frame: 50 a second.
	/// </summary>
	const float FrameLength = 0.02f;

	static string last;

	static int repeats;

	public static void Main()
	{
		Engine.Report = Print;
		Load();
		for (string line; !Engine.Quit && (line = Console.ReadLine()) != null;)
		{
			Do(line);
			Flush();
			Show();
		}
	}

	/// <summary>
	/// Builds the scene as the engine would load it, with blank placeholder art.
	/// </summary>
	public static void Load()
	{
		Engine.Scene.Clear();
		GameObject menu = Add("Menu");
		menu.AddComponent<AudioSource>();
		MainMenue mainMenue = menu.AddComponent<MainMenue>();
		mainMenue.TextureArray = Textures("Menu", 19);
		mainMenue.MainMenueSounds = new[] { Clip("Click") };
		mainMenue.PointsSize = new GUIStyle();
		mainMenue.MissionLoacked = new GUIStyle();
		MenueStore store = menu.AddComponent<MenueStore>();
		store.StoreTextures = Textures("Store", 9);
		store.StoreSounds = new[] { Clip("Other"), Clip("Buy") };
		store.PocketRewardSize = new GUIStyle();
		store.GrenadeQuantitySize = new GUIStyle();
		store.MadicationQuantitySize = new GUIStyle();
		store.BulletsQuantitySize = new GUIStyle();
		store.NoMoneySize = new GUIStyle();
		GameObject explosion = new GameObject("BombExplosion");
		explosion.AddComponent<BombExplosionDestory>();
		Grenade grenade = Add("Grenade").AddComponent<Grenade>();
		grenade.BombExplosion = explosion;
		grenade.ExplosionSound = Clip("Explosion");
		grenade.transform.position = new Vector3(2, 0, 5);
		Add("ZombieDeath").AddComponent<DestroyZombieNewDeath>();
		GameObject zombie = Add("Zombie");
		BoxCollider box = zombie.AddComponent<BoxCollider>();
		box.center = new Vector3(0, 0.42f, 0);
		box.size = new Vector3(0.3f, 0.64f, 0.5f);
		zombie.AddComponent<HeadShoot>();
		GameObject particles = Add("Particles");
		particles.AddComponent<ParticleSystem>();
		particles.AddComponent<ParticleHitPush>();
		Add("Target").AddComponent<Rigidbody>();
		GameObject log = Add("Log");
		log.AddComponent<PrintJanOnUpdate>();
		log.AddComponent<check>();
		log.AddComponent<GrnadeCollision>();
	}

	/// <summary>
	/// Does one line of the player's input.
	/// </summary>
	public static void Do(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case "click":
				Engine.MouseX = float.Parse(words[1]);
				Engine.MouseY = float.Parse(words[2]);
				Engine.MouseHeld = true;
				Engine.Frame(FrameLength);
				Engine.MouseHeld = false;
				break;
			case "key":
				Engine.KeyDown(Enum.Parse<KeyCode>(words[1]));
				Engine.Frame(FrameLength);
				break;
			case "wait":
				for (int frames = (int)Math.Round(float.Parse(words[1]) / FrameLength); frames > 0 && !Engine.Quit; frames--)
					Engine.Frame(FrameLength);
				break;
			case "send":
				Engine.Send(Find(words[1]), words[2]);
				break;
			case "hit":
				ParticleSystem.CollisionEvent hit = new ParticleSystem.CollisionEvent { velocity = new Vector3(float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3])) };
				((ParticleSystem)Find("Particles").GetComponent(typeof(ParticleSystem))).Collide(Find("Target"), hit);
				break;
			default:
				Console.WriteLine("unknown input: " + line);
				break;
		}
	}

	public static GameObject Find(string name) => Engine.Scene.First(g => g.name == name);

	static GameObject Add(string name)
	{
		GameObject go = new GameObject(name);
		Engine.Scene.Add(go);
		return go;
	}

	static Texture[] Textures(string name, int count) => Enumerable.Range(0, count).Select(i => new Texture { name = name + i }).ToArray();

	static AudioClip Clip(string name) => new AudioClip { name = name };

	/// <summary>
	/// Prints what the engine reports, with the time; a line repeated at once is counted.
	/// </summary>
	static void Print(string text)
	{
		if (text == last)
		{
			repeats++;
			return;
		}
		Flush();
		last = text;
		Console.WriteLine($"{Time.time:0.00}s {text}");
	}

	static void Flush()
	{
		if (repeats > 0)
			Console.WriteLine($"       ... and {repeats} more times, to {Time.time:0.00}s");
		last = null;
		repeats = 0;
	}

	static void Show()
	{
		BoxCollider box = (BoxCollider)Find("Zombie").GetComponent(typeof(BoxCollider));
		Rigidbody target = Find("Target").rigidbody;
		Console.WriteLine("drawn: " + string.Join(", ", Engine.Drawn.Select(d => d.what + " " + d.rect)));
		Console.WriteLine("scene: " + string.Join(", ", Engine.Scene.Select(g => g.name)));
		Console.WriteLine($"zombie box: center {box.center}, size {box.size}, trigger {box.isTrigger}; target force: {target.force}");
		Console.WriteLine($"Survival: SurvivalStart {Survival.SurvivalStart}, SurvivalStart1 {Survival.SurvivalStart1}, ArcadeStart {Survival.ArcadeStart}, RescueStart {Survival.RescueStart}");
	}
}
