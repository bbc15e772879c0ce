/*
 * Runs the shop screen opened from MainMenue. It draws the buy buttons, credits and item counts,
 * spends credits on grenades, medication and bullets, and keeps the counts in PlayerPrefs. Buttons
 * use the same two-step press as the main menu: RepeatButton sets a pending flag and arms
 * ButtonDelay, and a later OnGUI call acts once the delay is spent. Back returns control by
 * setting MainMenue.MainMenueBool and clearing StoreBool.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class MenueStore : MonoBehaviour
{
	public bool StoreBool;

	/// <summary>
	/// Index 0 is the background, 1 and 2 the back button normal and pressed, then pairs for
	/// grenade (3, 4), medication (5, 6) and bullets (7, 8). At least nine entries are read.
	/// </summary>
	public Texture[] StoreTextures;

	[NonSerialized]
public static Rect MainBackgrountRect;

	[NonSerialized]
public static Rect BackButtonRect;

	[NonSerialized]
public static Rect GrenadeBuyButtonRect;

	[NonSerialized]
public static Rect MadicationBuyButtonRect;

	[NonSerialized]
public static Rect BulletsBuyButtonRect;

	[NonSerialized]
public static int SoundRoll = 2;

	[NonSerialized]
public static Rect PocketRewardRect;

	public GUIStyle PocketRewardSize;

	public float ButtonDelay = 1f;

	public bool BackButtonBool;

	public bool GrenadeBuyButtonBool;

	public bool MadicationBuyButtonBool;

	public bool BulletsBuyButtonBool;

	public GUIStyle GrenadeQuantitySize;

	public GUIStyle MadicationQuantitySize;

	public GUIStyle BulletsQuantitySize;

	public int PocketRewardCounter = 100;

	public int GrenadeQuantityCounter = 1;

	public int MadicationQuantityCounter = 1;

	public int BulletsQuantityCounter = 25;

	public int BulletsUsedQuantityCounter = 25;

	[NonSerialized]
public static Rect GrenadeQuantityRect;

	[NonSerialized]
public static Rect MadicationQuantityRect;

	[NonSerialized]
public static Rect BulletsQuantityRect;

	public GUIStyle NoMoneySize;

	/// <summary>
	/// Set when the component is constructed, and restored to the same value when the scrolling No
	/// Credit label finishes.
	/// </summary>
	public float NoMoneyY = Screen.height / 2.17f;

	public bool NoMoneyBool;

	public AudioClip[] StoreSounds;

	[NonSerialized]
public static bool StoreValuesbool;

	public int chalbhag;

	public bool Game_Win;

	public virtual void Start()
	{
		// Game_Win starts false unless set in the inspector, so the first Start sets "GameOverAd"
		// to 1.
		if (!Game_Win)
		{
			PlayerPrefs.SetInt("GameOverAd", 1);
			Game_Win = true;
		}

		PlayerPrefs.GetInt("challBhag");
		// Loading comes before saving, so the "…11" keys are written with the restored counts. On
		// a first run, with "challBhag" unset, the field defaults are saved instead.
		LoadRecords();
		SaveStoreRecords();
		DefaultValues();
		MainBackgrountRect = new Rect(0, 0, Screen.width, Screen.height);
		BackButtonRect = new Rect(Screen.width / 136.6f, Screen.height / 59.7f, Screen.width / 9.1f, Screen.height / 9.95f);
		GrenadeBuyButtonRect = new Rect(Screen.width / 1.3f, Screen.height / 3.31f, Screen.width / 6.83f, Screen.height / 9.95f);
		MadicationBuyButtonRect = new Rect(Screen.width / 1.3f, Screen.height / 1.89523f, Screen.width / 6.83f, Screen.height / 9.95f);
		BulletsBuyButtonRect = new Rect(Screen.width / 1.3f, Screen.height / 1.326f, Screen.width / 6.83f, Screen.height / 9.95f);
		PocketRewardRect = new Rect(Screen.width / 2.44f, Screen.height / 42.642857f, Screen.width / 13.66f, Screen.height / 5.97f);
		GrenadeQuantityRect = new Rect(Screen.width / 1.18f, Screen.height / 4.20422f, Screen.width / 27.32f, Screen.height / 9.95f);
		MadicationQuantityRect = new Rect(Screen.width / 1.18f, Screen.height / 2.163043f, Screen.width / 27.32f, Screen.height / 9.95f);
		BulletsQuantityRect = new Rect(Screen.width / 1.18f, Screen.height / 1.4525547f, Screen.width / 27.32f, Screen.height / 9.95f);
	}

	public virtual void Update()
	{
		PocketRewardSize.fontSize = (int)(Screen.height / 11.94f);
		GrenadeQuantitySize.fontSize = (int)(Screen.height / 29.85f);
		MadicationQuantitySize.fontSize = (int)(Screen.height / 29.85f);
		BulletsQuantitySize.fontSize = (int)(Screen.height / 29.85f);
		NoMoneySize.fontSize = (int)(Screen.height / 19.9f);
		// Written every frame so that MainMenue, which rereads "khan" each frame, shows the
		// current credits.
		PlayerPrefs.SetInt("khan", PocketRewardCounter);
	}

	public virtual void OnGUI()
	{
		// Counts down even while the store is hidden; each press resets it to 1 before its pending
		// action can run.
		ButtonDelay -= Time.deltaTime;

		if (StoreBool)
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				BackButtonBool = true;
				ButtonDelay = 1;
			}

			GUI.DrawTexture(MainBackgrountRect, StoreTextures[0]);
			GUI.DrawTexture(BackButtonRect, StoreTextures[1]);
			GUI.DrawTexture(GrenadeBuyButtonRect, StoreTextures[3]);
			GUI.DrawTexture(MadicationBuyButtonRect, StoreTextures[5]);
			GUI.DrawTexture(BulletsBuyButtonRect, StoreTextures[7]);
			GUI.Label(PocketRewardRect, string.Empty + PocketRewardCounter, PocketRewardSize);
			GUI.Label(GrenadeQuantityRect, string.Empty + GrenadeQuantityCounter, GrenadeQuantitySize);
			GUI.Label(MadicationQuantityRect, string.Empty + MadicationQuantityCounter, MadicationQuantitySize);
			GUI.Label(BulletsQuantityRect, string.Empty + BulletsQuantityCounter, BulletsQuantitySize);

			if (NoMoneyBool)
			{
				GUI.Label(new Rect(Screen.width / 1.607f, NoMoneyY, Screen.width / 6.83f, Screen.height / 5.97f), "No Credit", NoMoneySize);
				// Rises 1 pixel per OnGUI call. On a 597-high screen it goes from 275 to 100,
				// about 175 calls.
				NoMoneyY -= 1;
				if (!(NoMoneyY > Screen.height / 5.97f))
				{
					NoMoneyY = Screen.height / 2.17f;
					NoMoneyBool = false;
				}
			}

			if (BackButtonBool && !(ButtonDelay > 0))
			{
				// Marks that saved counts exist, so the next Start reloads them through
				// LoadRecords.
				PlayerPrefs.SetInt("challBhag", 1);
				// Range(2, 4) gives 2 or 3, so the back sound always plays.
				SoundRoll = UnityEngine.Random.Range(2, 4);

				if (SoundRoll <= 3)
				{
					audio.PlayOneShot(StoreSounds[0], 1);
				}

				MainMenue.MainMenueBool = true;
				StoreBool = false;
				BackButtonBool = false;
				// Writes both key sets so the next load and the shop counters agree.
				AgainSaveStoreRecords();
				SaveStoreRecords();
			}

			if (GrenadeBuyButtonBool && !(ButtonDelay > 0))
			{
				// Credits must be at least the price. For example, 100 credits buy two grenades at
				// 50 each, and a third press shows No Credit with the counts unchanged.
				if (PocketRewardCounter >= 50)
				{
					audio.PlayOneShot(StoreSounds[1], 1);
					GrenadeQuantityCounter++;
					PocketRewardCounter -= 50;
					// Purchases write only the "…11" keys. The keys LoadRecords loads are written
					// only on Back.
					SaveStoreRecords();
				}
				else
				{
					audio.PlayOneShot(StoreSounds[0], 1);
					NoMoneyBool = true;
				}

				// Cleared whether or not the buy succeeded, so one press buys at most one item.
				GrenadeBuyButtonBool = false;
			}

			if (MadicationBuyButtonBool && !(ButtonDelay > 0))
			{
				if (PocketRewardCounter >= 50)
				{
					audio.PlayOneShot(StoreSounds[1], 1);
					MadicationQuantityCounter++;
					PocketRewardCounter -= 50;
					SaveStoreRecords();
				}
				else
				{
					audio.PlayOneShot(StoreSounds[0], 1);
					NoMoneyBool = true;
				}

				MadicationBuyButtonBool = false;
			}

			if (BulletsBuyButtonBool && !(ButtonDelay > 0))
			{
				// 40 credits buy 25 bullets. From the default counts, one purchase leaves 60
				// credits and 50 bullets.
				if (PocketRewardCounter >= 40)
				{
					audio.PlayOneShot(StoreSounds[1], 1);
					PocketRewardCounter -= 40;
					BulletsQuantityCounter += 25;
					SaveStoreRecords();
				}
				else
				{
					audio.PlayOneShot(StoreSounds[0], 1);
					NoMoneyBool = true;
				}

				BulletsBuyButtonBool = false;
			}

			// Buttons are read after the pending checks above, so a press takes effect on a later
			// call once ButtonDelay has run down from 1.
			if (GUI.RepeatButton(BackButtonRect, string.Empty, string.Empty))
			{
				GUI.DrawTexture(BackButtonRect, StoreTextures[2]);
				BackButtonBool = true;
				ButtonDelay = 1;
			}

			if (GUI.RepeatButton(GrenadeBuyButtonRect, string.Empty, string.Empty))
			{
				GUI.DrawTexture(GrenadeBuyButtonRect, StoreTextures[4]);
				GrenadeBuyButtonBool = true;
				ButtonDelay = 1;
			}

			if (GUI.RepeatButton(MadicationBuyButtonRect, string.Empty, string.Empty))
			{
				GUI.DrawTexture(MadicationBuyButtonRect, StoreTextures[6]);
				MadicationBuyButtonBool = true;
				ButtonDelay = 1;
			}

			if (GUI.RepeatButton(BulletsBuyButtonRect, string.Empty, string.Empty))
			{
				GUI.DrawTexture(BulletsBuyButtonRect, StoreTextures[8]);
				BulletsBuyButtonBool = true;
				ButtonDelay = 1;
			}
		}
	}

	public virtual void LoadRecords()
	{
		// Gated on the flag Back sets at the same time it writes these keys. Any missing key would
		// read as 0.
		if (PlayerPrefs.GetInt("challBhag") == 1)
		{
			PocketRewardCounter = PlayerPrefs.GetInt("TR1");
			BulletsQuantityCounter = PlayerPrefs.GetInt("AB");
			BulletsUsedQuantityCounter = PlayerPrefs.GetInt("UB");
			MadicationQuantityCounter = PlayerPrefs.GetInt("MC1");
			GrenadeQuantityCounter = PlayerPrefs.GetInt("GC1");
		}
	}

	public virtual void SaveStoreRecords()
	{
		// These key names differ from those LoadRecords reads (for example "BC11" against "AB"),
		// so this class never reads these values back.
		PlayerPrefs.SetInt("TR11", PocketRewardCounter);
		PlayerPrefs.SetInt("BC11", BulletsQuantityCounter);
		PlayerPrefs.SetInt("BUQ11", BulletsUsedQuantityCounter);
		PlayerPrefs.SetInt("MC11", MadicationQuantityCounter);
		PlayerPrefs.SetInt("GC11", GrenadeQuantityCounter);
	}

	/// <summary>
	/// Writes the keys that LoadRecords loads from.
	/// </summary>
	public virtual void AgainSaveStoreRecords()
	{
		PlayerPrefs.SetInt("TR1", PocketRewardCounter);
		PlayerPrefs.SetInt("AB", BulletsQuantityCounter);
		PlayerPrefs.SetInt("UB", BulletsUsedQuantityCounter);
		PlayerPrefs.SetInt("MC1", MadicationQuantityCounter);
		PlayerPrefs.SetInt("GC1", GrenadeQuantityCounter);
	}

	public virtual void DefaultValues()
	{
	}

	public virtual void Main()
	{
	}
}
