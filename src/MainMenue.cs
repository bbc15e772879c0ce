/*
 * Draws the title menu with immediate-mode GUI and turns presses into mode starts, store visits,
 * links and sound toggles. Each button works in two steps. A press draws the pressed texture,
 * plays a click, sets a pending flag and arms ButtonDelay; a later OnGUI call carries out the
 * action once ButtonDelay has run out. Leaving the menu clears the static MainMenueBool, which
 * hides everything here until MenueStore sets it again.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class MainMenue : MonoBehaviour
{
	public Texture MainMenueTexture;

	[NonSerialized]
public static Rect MainMenueRect;

	public Texture SurvialStageTexture;

	[NonSerialized]
public static Rect SurvialStageRect;

	public Texture SurvialStageSelecterTexture;

	public Texture ArcadeStageTexture;

	[NonSerialized]
public static Rect ArcadeStageRect;

	public Texture RescueStageTexture;

	[NonSerialized]
public static Rect RescueStageRect;

	[NonSerialized]
public static Rect MoreGamesRect;

	[NonSerialized]
public static Rect RateUsRect;

	[NonSerialized]
public static Rect StoreRect;

	[NonSerialized]
public static Rect SoundRect;

	[NonSerialized]
public static Rect MusicRect;

	[NonSerialized]
public static Rect UpgradeRect;

	public bool SurvivalBool;

	public bool ArcadeBool;

	public bool RescueBool;

	public bool MoreGamesBool;

	public bool RateUsBool;

	public bool StoreBool;

	public bool SoundBool = true;

	public bool MusicBool = true;

	public bool UpgradeBool;

	public bool Game_Win;

	public float delay = 0.2f;

	/// <summary>
	/// Textures come in pairs, normal then pressed: 1 and 2 for survival, 3 and 4 for arcade, and
	/// so on. Entries 13 to 16 are the sound and music on/off icons, and index 18 is read, so the
	/// array needs at least 19 entries.
	/// </summary>
	public Texture[] TextureArray;

	[NonSerialized]
public static int TextureNo;

	public GUIStyle PointsSize;

	public bool CheckSound = true;

	public float ButtonDelay = 1f;

	public int TotalPocketReward = 100;

	public AudioClip[] MainMenueSounds;

	public int StageRoll = 2;

	public GUIStyle MissionLoacked;

	public bool MissionLoackedBool;

	public float delayhello = 0.2f;

	[NonSerialized]
public static bool MainMenueBool = true;

	/// <summary>
	/// Computed once when the class initializes, and put back to the same value each time the
	/// scrolling label finishes.
	/// </summary>
	[NonSerialized]
public static float MissionLoackedY_Axis = Screen.height / 1.99f;

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		// Range with int bounds excludes the upper one, so StageRoll is 2 or 3 and the test below
		// always passes.
		StageRoll = UnityEngine.Random.Range(2, 4);

		if (StageRoll <= 3)
		{
			MainMenueRect = new Rect(0, 0, Screen.width, Screen.height);
		}

		// Positions scale with the screen. On a 1366-wide screen x is 1366 / 1.951 ≈ 700, and
		// Screen.width / 6 is integer division, so the width is 227, not 227.67.
		SurvialStageRect = new Rect(Screen.width / 1.951f, Screen.height / 3.98f, Screen.width / 6, Screen.height / 8);
		ArcadeStageRect = new Rect(Screen.width / 1.241f, Screen.height / 3.98f, Screen.width / 6, Screen.height / 8);
		RescueStageRect = new Rect(Screen.width / 1.517f, Screen.height / 2.3f, Screen.width / 6, Screen.height / 8);
		MoreGamesRect = new Rect(Screen.width / 25.8f, Screen.height / 1.8f, Screen.width / 8.83f, Screen.height / 8);
		RateUsRect = new Rect(Screen.width / 25.8f, Screen.height / 1.3f, Screen.width / 8.83f, Screen.height / 8);
		StoreRect = new Rect(Screen.width / 6.5f, Screen.height / 1.5f, Screen.width / 8.83f, Screen.height / 8);
		SoundRect = new Rect(Screen.width / 45.53f, Screen.height / 59.7f, Screen.width / 10.50769f, Screen.height / 11.94f);
		MusicRect = new Rect(Screen.width / 6.83f, Screen.height / 59.7f, Screen.width / 10.50769f, Screen.height / 11.94f);
		UpgradeRect = new Rect(Screen.width / 1.366f, Screen.height / 59.7f, Screen.width / 4.533f, Screen.height / 11.94f);
	}

	public virtual void Update()
	{
		MissionLoacked.fontSize = (int)(Screen.height / 19.9f);
		PointsSize.fontSize = (int)(Screen.height / 11.94f);
		// Reread every frame from the key MenueStore writes each frame, so the default of 100 is
		// overwritten at once. GetInt gives 0 until the key exists.
		TotalPocketReward = PlayerPrefs.GetInt("khan");
	}

	public virtual void OnGUI()
	{
		// OnGUI runs several times a frame (layout, repaint and input events), and each call
		// subtracts deltaTime again, so these timers run out faster than wall-clock time.
		delay -= Time.deltaTime;
		ButtonDelay -= Time.deltaTime;
		delayhello -= Time.deltaTime;

		if (MainMenueBool)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.Quit();
			}

			GUI.DrawTexture(MainMenueRect, TextureArray[0]);
			GUI.Label(new Rect(Screen.width / 2.03f, Screen.height / 45.92307f, Screen.width / 1.36f, Screen.height / 0.597f), string.Empty + TotalPocketReward, PointsSize);
			GUI.DrawTexture(SurvialStageRect, TextureArray[1]);
			GUI.DrawTexture(ArcadeStageRect, TextureArray[3]);
			GUI.DrawTexture(RescueStageRect, TextureArray[5]);
			GUI.DrawTexture(MoreGamesRect, TextureArray[7]);
			GUI.DrawTexture(RateUsRect, TextureArray[9]);
			GUI.DrawTexture(StoreRect, TextureArray[11]);
			GUI.DrawTexture(UpgradeRect, TextureArray[17]);

			// Pending actions are checked before the buttons below are read, so a press made in
			// this call is carried out on a later call, after ButtonDelay expires.
			if (SurvivalBool && !(ButtonDelay > 0))
			{
				PlayerPrefs.SetInt("GameOverAd", 1);
				MainMenueBool = false;
				SurvivalBool = false;
				Survival.SurvivalStart1 = true;
				Survival.SurvivalStart = true;
			}

			if (ArcadeBool && !(ButtonDelay > 0))
			{
				PlayerPrefs.SetInt("GameOverAd", 1);
				Survival.ArcadeStart = true;
				Survival.SurvivalStart = true;
				ArcadeBool = false;
				MainMenueBool = false;
			}

			if (RescueBool && !(ButtonDelay > 0))
			{
				PlayerPrefs.SetInt("GameOverAd", 1);
				RescueBool = false;
				MainMenueBool = false;
				Survival.RescueStart = true;
				Survival.SurvivalStart = true;
			}

			if (MoreGamesBool && !(ButtonDelay > 0))
			{
				Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleDeveloper");
				MoreGamesBool = false;
			}

			if (RateUsBool && !(ButtonDelay > 0))
			{
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.zombie.kill.frontier.target");
				RateUsBool = false;
			}

			if (StoreBool && !(ButtonDelay > 0))
			{
				// Store and Upgrade both hand over to the MenueStore component on this same
				// GameObject; hiding the menu leaves the store as the only screen drawn.
				PlayerPrefs.SetInt("GameOverAd", 1);
				((MenueStore)gameObject.GetComponent(typeof(MenueStore))).StoreBool = true;
				MainMenueBool = false;
				StoreBool = false;
			}

			if (UpgradeBool && !(ButtonDelay > 0))
			{
				((MenueStore)gameObject.GetComponent(typeof(MenueStore))).StoreBool = true;
				MainMenueBool = false;
				UpgradeBool = false;
			}

			if (SoundBool)
			{
				GUI.DrawTexture(SoundRect, TextureArray[13]);
			}
			else
			{
				GUI.DrawTexture(SoundRect, TextureArray[14]);
			}

			if (MusicBool)
			{
				GUI.DrawTexture(MusicRect, TextureArray[15]);
			}
			else
			{
				GUI.DrawTexture(MusicRect, TextureArray[16]);
			}

			// Survival also fires without a press when the "NextStage" key is 1. Resetting that
			// key to 0 stops it from firing again on the next call.
			if (GUI.RepeatButton(SurvialStageRect, string.Empty, string.Empty) || PlayerPrefs.GetInt("NextStage") == 1)
				if (!(delayhello > 0))
				{
					GUI.DrawTexture(SurvialStageRect, TextureArray[2]);
					SurvivalBool = true;
					audio.PlayOneShot(MainMenueSounds[0], 1f);
					ButtonDelay = 1;
					// RepeatButton reports true on every call while held. This 0.5 s lockout keeps
					// a held press from replaying the click and re-arming the flag on each call.
					delayhello = 0.5f;
					PlayerPrefs.SetInt("NextStage", 0);
				}

			if (GUI.RepeatButton(ArcadeStageRect, string.Empty, string.Empty) && !(delayhello > 0))
			{
				audio.PlayOneShot(MainMenueSounds[0], 1f);
				GUI.DrawTexture(ArcadeStageRect, TextureArray[4]);
				ButtonDelay = 0.5f;
				ArcadeBool = true;
				delayhello = 0.5f;
			}

			if (GUI.RepeatButton(RescueStageRect, string.Empty, string.Empty) && !(delayhello > 0))
			{
				audio.PlayOneShot(MainMenueSounds[0], 1f);
				ButtonDelay = 0.5f;
				GUI.DrawTexture(RescueStageRect, TextureArray[6]);
				RescueBool = true;
				delayhello = 0.5f;
			}

			if (GUI.RepeatButton(MoreGamesRect, string.Empty, string.Empty) && !(delayhello > 0))
			{
				audio.PlayOneShot(MainMenueSounds[0], 1f);
				delayhello = 0.5f;
				GUI.DrawTexture(MoreGamesRect, TextureArray[8]);
				MoreGamesBool = true;
				ButtonDelay = 1;
			}

			if (GUI.RepeatButton(RateUsRect, string.Empty, string.Empty) && !(delayhello > 0))
			{
				audio.PlayOneShot(MainMenueSounds[0], 1f);
				delayhello = 0.5f;
				GUI.DrawTexture(RateUsRect, TextureArray[10]);
				RateUsBool = true;
				ButtonDelay = 1;
			}

			if (GUI.RepeatButton(StoreRect, string.Empty, string.Empty) && !(delayhello > 0))
			{
				audio.PlayOneShot(MainMenueSounds[0], 1f);
				delayhello = 0.5f;
				GUI.DrawTexture(StoreRect, TextureArray[12]);
				StoreBool = true;
				ButtonDelay = 1;
			}

			if (GUI.Button(SoundRect, string.Empty, string.Empty) && !(delayhello > 0))
			{
				// The click plays after the volume change, so turning sound off is silent and
				// turning it on is heard.
				SoundBool = !SoundBool;

				if (SoundBool)
				{
					audio.volume = 1;
				}
				else
				{
					audio.volume = 0;
				}

				audio.PlayOneShot(MainMenueSounds[0], 1f);
				delayhello = 0.5f;
			}

			if (GUI.Button(MusicRect, string.Empty, string.Empty) && !(delayhello > 0))
			{
				// Music flips only the flag and its icon; nothing here starts or stops music.
				MusicBool = !MusicBool;
			}

			if (GUI.RepeatButton(UpgradeRect, string.Empty, string.Empty) && !(delayhello > 0))
			{
				GUI.DrawTexture(UpgradeRect, TextureArray[18]);
				UpgradeBool = true;
				ButtonDelay = 1;
				audio.PlayOneShot(MainMenueSounds[0], 1f);
				delayhello = 0.5f;
			}

			if (MissionLoackedBool)
			{
				GUI.Label(new Rect(Screen.width / 1.4378947f, MissionLoackedY_Axis, Screen.width / 17.075f, Screen.height / 19.9f), "Mission Loacked", MissionLoacked);
				// The label climbs 1.5 pixels per OnGUI call. Once it passes Screen.height / 3.98
				// it is hidden and its start height is restored. On a 597-high screen it travels
				// from 300 to 150, which takes about 100 calls.
				MissionLoackedY_Axis -= 1.5f;
				if (!(MissionLoackedY_Axis > Screen.height / 3.98f))
				{
					MissionLoackedY_Axis = Screen.height / 1.99f;
					MissionLoackedBool = false;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
