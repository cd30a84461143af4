/*
 * Checks the shop: item and carrot purchases, boost upgrade levels and prices, refusals when
 * carrots run short, chest purchases against mission parts, and the chest's reward tables.
 * MissionSet returns a Game at a given set with 7500 carrots bought, which the caller must
 * dispose. SeedFor searches seeds from 0 up for one whose first Random.value passes a test. The
 * caller reseeds with it so the chest code draws that same value.
 */
using System;
using UnityEngine;
using Xunit;

public class ShopTests
{
	static Game MissionSet(int set)
	{
		var game = new Game();
		game.Run("wait 1", "send Anchor Buy7500Carrots");
		for (int i = 1; i < set; i++) game.Run("send Rabbit Test_Missions");
		return game;
	}

	// A seed whose first Random.value the test wants.
	static int SeedFor(Func<float, bool> wanted)
	{
		// The search has no bound and only ends when a seed fits.
		for (int seed = 0; ; seed++)
		{
			UnityEngine.Random.InitState(seed);
			if (wanted(UnityEngine.Random.value)) return seed;
		}
	}

	[Fact]
	public void Job14_BoostUpgrades()
	{
		using var game = new Game();
		game.Run("wait 1", "send Anchor Buy45000Carrots");
		int carrots = 45000;
		foreach (string boost in new[] { "Sneaker", "Magnet", "Multi", "Owl" })
		{
			// Only the Sneaker boost saves its level under a different key, Sneakers, while its
			// object names use Sneaker.
			string pref = boost == "Sneaker" ? "Sneakers" : boost;
			game.Run("send Anchor Buy" + pref + "Upgrade");
			// The first level of each boost costs 1000, saves level 1, fills the slider to 1/6 and
			// shows 2500 as the next price.
			carrots -= 1000;
			Assert.Equal(carrots, PlayerPrefs.GetInt("Carrots"));
			Assert.Equal(1, PlayerPrefs.GetFloat(pref));
			Assert.Equal(1 / 6f, game[boost + "Slider"].GetComponent<UISlider>().sliderValue, 4);
			Assert.Equal("2500", game.Text(boost + "Price"));
		}
		Assert.Equal(carrots.ToString(), game.Text("Shop_Label_Carrots"));
		PlayerPrefs.SetInt("Carrots", 2000);
		// 2000 carrots fall short of the 2500 Magnet price, so the purchase is refused and nothing
		// changes.
		Assert.Contains("Notification:CARROTS NEEDED/EARN OR BUY", game.Run("send Anchor BuyMagnetUpgrade"));
		Assert.Equal((1, 2000), (PlayerPrefs.GetFloat("Magnet"), PlayerPrefs.GetInt("Carrots")));
	}

	[Fact]
	public void Boosts_PricesUpToMax()
	{
		using var game = new Game();
		game.Run("wait 1", "send Anchor Buy180000Carrots");
		foreach (string price in new[] { "2500", "5000", "10000", "25000", "50000", "MAX!" })
		{
			game.Run("send Anchor BuyOwlUpgrade");
			Assert.Equal(price, game.Text("OwlPrice"));
		}
		// The six levels cost 1000 + 2500 + 5000 + 10000 + 25000 + 50000 = 93500; after the last
		// the slider is full and the button disabled.
		Assert.Equal(180000 - 93500, PlayerPrefs.GetInt("Carrots"));
		Assert.Equal(1, game["OwlSlider"].GetComponent<UISlider>().sliderValue, 4);
		Assert.False(game["OwlButton"].GetComponent<UIButton>().isEnabled);
	}

	[Fact]
	public void Job15_Store()
	{
		using var game = new Game();
		game.Run("wait 1", "send Anchor Buy7500Carrots", "send Anchor BuyShield", "send Anchor BuyOwls");
		// 7500 carrots less a shield and an owl leave 2200; shields go 5 → 6 and owls 1 → 2.
		Assert.Equal((2200, "2200"), (PlayerPrefs.GetInt("Carrots"), game.Text("Shop_Label_Carrots")));
		Assert.Equal(("6", "6"), (game.Text("Shop_Label_Shields"), game.Text("Shield_Counter")));
		Assert.Equal(("2", "2"), (game.Text("Shop_Label_Owls"), game.Text("Owl_Counter")));
		game.Run("send Anchor Buy10Hearts", "send Anchor Buy60Hearts", "send Anchor Buy120Hearts");
		Assert.Equal(("195", "195"), (game.Text("Shop_Label_Hearts"), game.Text("End_Label_Hearts")));
		game.Run("send Anchor Buy500000Carrots", "send Anchor Buy1200000Carrots");
		Assert.Equal("1702200", game.Text("Char_Label_Carrots"));
		PlayerPrefs.SetInt("Carrots", 299);
		Assert.Contains("Notification:CARROTS NEEDED/EARN OR BUY", game.Run("send Anchor BuyShield"));
		Assert.Contains("Notification:CARROTS NEEDED/EARN OR BUY", game.Run("send Anchor BuyChest"));
		Assert.Equal((299, 6), (PlayerPrefs.GetInt("Carrots"), PlayerPrefs.GetInt("shield", 5)));
	}

	[Fact]
	public void BuyChest_CompletesATreasureChestMission_NotACharactersOne()
	{
		using (Game game = MissionSet(8))
		{
			Assert.Equal("BTCA", Global.M_Type[3]);
			// Buying a chest completes part 3 (BTCA) of set 8 but not part 2 (BCHA) of set 10.
			Assert.Contains("Mission Part Completed:3", game.Run("send Anchor BuyChest", "wait 1"));
			Assert.True(game["Missions_Checkbox_3"].GetComponent<UICheckbox>().isChecked);
		}
		using (Game game = MissionSet(10))
		{
			Assert.Equal("BCHA", Global.M_Type[2]);
			Assert.DoesNotContain("Mission Part Completed", game.Run("send Anchor BuyChest", "wait 1"));
			Assert.False(game["Missions_Checkbox_2"].GetComponent<UICheckbox>().isChecked);
		}
	}

	[Fact]
	public void Job16_TreasureChest()
	{
		using var game = new Game();
		game.Run("wait 1", "send Anchor Buy7500Carrots", "send Anchor Shop_Button");
		string said = game.Run("send Anchor BuyChest", "wait 1");
		Assert.False(game["Shop_Panel"].active || game["Home_Panel"].active);
		said += game.Run("wait 7");
		Assert.Contains("Notification:YOUR REWARD/", said);
		Assert.True(game["Shop_Panel"].active && game["Home_Panel"].active);
		Assert.True(game["Drag_Panel_Boosts"].active);
		// Exactly one of six counters must pass its start value; carrots count only above 7000.
		int rewards = (PlayerPrefs.GetInt("pumpkins") > 0 ? 1 : 0) + (PlayerPrefs.GetInt("shield", 5) > 5 ? 1 : 0) + (PlayerPrefs.GetInt("Hearts", 5) > 5 ? 1 : 0)
			+ (PlayerPrefs.GetInt("owls", 1) > 1 ? 1 : 0) + (PlayerPrefs.GetInt("Carrots") > 7000 ? 1 : 0) + (PlayerPrefs.GetInt("santahats") > 0 ? 1 : 0);
		Assert.Equal(1, rewards);
	}

	[Fact]
	public void Chest_RewardTables()
	{
		using var game = new Game();
		game.Run("wait 1");
		var treasure = game["chest"].GetComponent<chest>();
		// DoRandom's draw is v × 50 + 1 truncated, e.g. v = 0.6 gives 31; the pairs pin each side
		// of the band limits 30, 40, 45 and 49.
		foreach (var (draw, number) in new[] { (30, 1), (31, 2), (40, 2), (41, 3), (45, 3), (46, 5), (49, 5), (50, 10) })
		{
			UnityEngine.Random.InitState(SeedFor(v => (int)(v * 50 + 1) == draw));
			Assert.Equal(number, treasure.DoRandom());
		}
		foreach (var (draw, carrots) in new[] { (51, 1000), (80, 1000), (81, 1500), (95, 1500), (96, 2500) })
		{
			// Carrot draws use v × 100 + 1; the tested draws put 51 and 80 at 1000, 81 and 95 at
			// 1500, and 96 at 2500.
			UnityEngine.Random.InitState(SeedFor(v => (int)(v * 100 + 1) == draw));
			Assert.Equal(carrots, treasure.DoRandomCarrots());
		}
		UnityEngine.Random.InitState(SeedFor(v => (int)(v * 100 + 1) == 50));
		Assert.Contains(treasure.DoRandomCarrots(), new[] { 200, 300, 400, 500 });

		// AnimateChest's draw 1..49: pumpkin to 12, santa hat to 25, carrots to 42, heart to 44, owl to 47, shields 48 and 49.
		PlayerPrefs.SetInt("pumpkins", 49);
		// Presetting 49 pumpkins and 99 santa hats lets one reward each reach 50 and 100, after
		// which Char6 and Char7 are expected to be 1.
		PlayerPrefs.SetInt("santahats", 99);
		foreach (var (last, reward) in new[] { (12, "1 PUMPKIN"), (25, "1 SANTA HAT"), (42, "\\d+ CARROTS"), (44, "1 HEART"), (47, "1 OWL"), (49, "\\d+ SHIELD") })
		{
			// Each seed makes AnimateChest draw the upper bound of one band, and eight seconds let
			// it post its reward notification.
			UnityEngine.Random.InitState(SeedFor(v => (int)(v * 49 + 1) == last));
			treasure.StartCoroutine(treasure.AnimateChest(1));
			Assert.Matches("Notification:YOUR REWARD/" + reward, game.Run("wait 8"));
		}
		Assert.Equal((50, 100, 6, 2), (PlayerPrefs.GetInt("pumpkins"), PlayerPrefs.GetInt("santahats"), PlayerPrefs.GetInt("Hearts", 5), PlayerPrefs.GetInt("owls", 1)));
		Assert.True(PlayerPrefs.GetInt("shield", 5) >= 6 && PlayerPrefs.GetInt("Carrots") >= 200);
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("Char6"), PlayerPrefs.GetInt("Char7")));
	}
}
