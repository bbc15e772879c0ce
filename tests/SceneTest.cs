using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the engine's and the scripts' static state, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new run of the game on the example's scene, with no saved PlayerPrefs.
/// </summary>
public abstract class SceneTest
{
	protected readonly List<(float time, string text)> Events = new List<(float time, string text)>();

	protected SceneTest()
	{
		PlayerPrefs.DeleteAll();
		MainMenue.MainMenueBool = true;
		Survival.SurvivalStart = Survival.SurvivalStart1 = Survival.ArcadeStart = Survival.RescueStart = false;
		Engine.Quit = false;
		Time.time = 0;
		Engine.Report = text => Events.Add((Time.time, text));
		Example.Load();
	}

	protected static void Do(params string[] lines)
	{
		foreach (string line in lines)
			Example.Do(line);
	}

	protected static bool Shows(string what) => Engine.Drawn.Any(d => d.what == what);

	protected bool Heard(string text) => Events.Any(e => e.text == text);

	protected static MenueStore Store => (MenueStore)Example.Find("Menu").GetComponent(typeof(MenueStore));
}
