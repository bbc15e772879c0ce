/*
 * Drives the main menu through Example.Do and checks what it draws, which Survival flags it sets,
 * and the sounds, URLs and PlayerPrefs it leaves. Each click is one 0.02 s frame with the mouse
 * held, so times can be counted in frames: wait 0.3 runs 15 frames, and a click after it lands at
 * 0.32 s.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void ShowsTheMenuWithTheBalance()
	{
		Do("wait 0.1");
		// With PlayerPrefs deleted, the balance label drawn after the first texture reads 100.
		Assert.Equal(new[] { "Menu0", "100", "Menu1", "Menu3", "Menu5", "Menu7", "Menu9", "Menu11", "Menu17", "Menu13", "Menu15" }, Engine.Drawn.Select(d => d.what));
	}

	[Fact]
	public void SurvivalStartsOnceButtonDelayIsOver()
	{
		Do("wait 0.3");
		PlayerPrefs.SetInt("GameOverAd", 0);
		// The press lands at 0.32 s. After 0.9 s more the menu is still up, and 0.2 s later the
		// mode has started, so the start falls between those two waits.
		Do("click 750 230", "wait 0.9");
		Assert.True(Heard("sound Click at 1"));
		Assert.False(Survival.SurvivalStart);
		Assert.True(Shows("Menu0"));
		Do("wait 0.2");
		Assert.True(Survival.SurvivalStart && Survival.SurvivalStart1);
		Assert.False(Survival.ArcadeStart || Survival.RescueStart);
		Assert.Equal(1, PlayerPrefs.GetInt("GameOverAd"));
		Assert.Empty(Engine.Drawn);
	}

	[Fact]
	public void PressesCountOnlyAfterAFifthOfASecond()
	{
		// This press lands at 0.12 s, too early: it plays no sound and starts nothing, even two
		// seconds later.
		Do("wait 0.1", "click 750 230", "wait 2");
		Assert.False(Heard("sound Click at 1"));
		Assert.False(Survival.SurvivalStart);
	}

	[Fact]
	public void NextStageStartsSurvivalWithoutAPress()
	{
		PlayerPrefs.SetInt("NextStage", 1);
		Do("wait 1.5");
		Assert.True(Survival.SurvivalStart && Survival.SurvivalStart1);
		Assert.Equal(0, PlayerPrefs.GetInt("NextStage"));
	}

	[Theory]
	[InlineData("click 1150 230", true, false)]
	[InlineData("click 950 370", false, true)]
	public void ArcadeAndRescueStartAfterHalfASecond(string click, bool arcade, bool rescue)
	{
		Do("wait 0.3", click, "wait 0.6");
		Assert.Equal((true, false, arcade, rescue), (Survival.SurvivalStart, Survival.SurvivalStart1, Survival.ArcadeStart, Survival.RescueStart));
	}

	[Fact]
	public void LinksOpenTheirUrlsAndTheMenuStays()
	{
		Do("wait 0.3", "click 100 470", "wait 1.1", "click 100 630", "wait 1.1");
		Assert.Equal(new[] { "url https://play.google.com/store/apps/developer?id=SampleDeveloper", "url https://play.google.com/store/apps/details?id=com.zombie.kill.frontier.target" }, Events.Select(e => e.text).Where(t => t.StartsWith("url ")));
		Assert.True(Shows("Menu0"));
	}

	[Fact]
	public void StoreAndUpgradeOpenTheStoreAndOnlyTheStoreSetsGameOverAd()
	{
		Do("wait 0.3");
		PlayerPrefs.SetInt("GameOverAd", 0);
		Do("click 1100 40", "wait 1.1");
		Assert.True(Shows("Store0"));
		Assert.False(Shows("Menu0"));
		Assert.Equal(0, PlayerPrefs.GetInt("GameOverAd"));
		Do("key Escape", "wait 1.1", "click 280 550", "wait 1.1");
		Assert.True(Shows("Store0"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameOverAd"));
	}

	[Fact]
	public void SoundAndMusicButtonsSwitchTheirIcons()
	{
		AudioSource audio = (AudioSource)Example.Find("Menu").GetComponent(typeof(AudioSource));
		Do("wait 0.3", "click 90 40", "wait 0.6", "click 250 40", "wait 0.1");
		Assert.True(Shows("Menu14") && Shows("Menu16"));
		Assert.Equal(0, audio.volume);
		Assert.True(Heard("sound Click at 0"));
		// The second click runs in the very next frame, while Engine's heldBefore is still true
		// from the first. GUI.Button sees no press there, and the music icon stays Menu16.
		Do("click 90 40", "click 250 40", "wait 0.1");
		Assert.True(Shows("Menu13") && Shows("Menu16"));
		Assert.Equal(1, audio.volume);
	}

	[Fact]
	public void EscapeOnTheMenuQuits()
	{
		Do("wait 0.1", "key Escape");
		Assert.True(Engine.Quit);
	}
}
