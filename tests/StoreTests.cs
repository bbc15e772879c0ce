/*
 * Opens the store from the menu and checks its drawn balance and quantities, its sounds and the
 * PlayerPrefs it writes. Labels keeps only all-digit drawn strings, so textures and "No Credit"
 * drop out.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests : SceneTest
{
	/// <summary>
	/// The 0.3 s wait lets the menu take presses, and the store shows within the 1.1 s after the
	/// click.
	/// </summary>
	static void OpenStore() => Do("wait 0.3", "click 280 550", "wait 1.1");

	static string[] Labels() => Engine.Drawn.Select(d => d.what).Where(what => what.All(char.IsDigit)).ToArray();

	[Fact]
	public void ShowsTheStoreWithBalanceAndQuantities()
	{
		OpenStore();
		Assert.Equal(new[] { "Store0", "Store1", "Store3", "Store5", "Store7", "100", "1", "1", "25" }, Engine.Drawn.Select(d => d.what));
	}

	[Fact]
	public void BuyingSpendsTheBalanceAndRaisesTheQuantity()
	{
		OpenStore();
		Do("click 1150 270", "wait 1.1", "click 1150 610", "wait 1.1");
		Assert.Equal(2, Events.Count(e => e.text == "sound Buy at 1"));
		Assert.Equal(new[] { "10", "2", "1", "50" }, Labels());
		Assert.Equal(new[] { 10, 2, 1, 50 }, new[] { "TR11", "GC11", "MC11", "BC11" }.Select(PlayerPrefs.GetInt));
	}

	[Fact]
	public void TooLittleCreditBuysNothing()
	{
		PlayerPrefs.SetInt("challBhag", 1);
		PlayerPrefs.SetInt("TR1", 60);
		// Load rebuilds the scene so that fresh components start and read the prefs just written.
		Example.Load();
		OpenStore();
		Do("click 1150 440", "wait 1.1", "click 1150 270", "wait 1.1");
		Assert.True(Heard("sound Other at 1"));
		Assert.True(Shows("No Credit"));
		Assert.Equal(new[] { "10", "0", "1", "0" }, Labels());
		Assert.Equal(0, PlayerPrefs.GetInt("GC11"));
	}

	[Fact]
	public void BackReturnsToTheMenuASecondLaterAndSavesTheCounters()
	{
		OpenStore();
		// After 0.9 s the store is still up. 0.2 s later the menu shows the new balance of 50 and
		// the counters are saved.
		Do("click 1150 270", "wait 1.1", "click 80 50", "wait 0.9");
		Assert.True(Shows("Store0"));
		Do("wait 0.2");
		Assert.True(Heard("sound Other at 1"));
		Assert.True(Shows("Menu0") && Shows("50"));
		Assert.Equal(new[] { 1, 50, 25, 25, 1, 2 }, new[] { "challBhag", "TR1", "AB", "UB", "MC1", "GC1" }.Select(PlayerPrefs.GetInt));
	}

	[Fact]
	public void EscapeInTheStoreGoesBackWithoutQuitting()
	{
		OpenStore();
		Do("key Escape", "wait 1.1");
		Assert.False(Engine.Quit);
		Assert.True(Shows("Menu0"));
		Assert.Equal(1, PlayerPrefs.GetInt("challBhag"));
	}

	[Fact]
	public void TheNextRunLoadsWhatWasSaved()
	{
		OpenStore();
		Do("click 1150 270", "wait 1.1", "click 80 50", "wait 1.1");
		// PlayerPrefs lives in a file that Load leaves alone, so the reloaded store shows the
		// bought quantity.
		Example.Load();
		OpenStore();
		Assert.Equal(new[] { "50", "2", "1", "25" }, Labels());
	}
}
