/*
 * Checks the home menu through messages sent to Anchor. It covers buying and selecting bunnies
 * with carrots, keeping the chosen outfit across a relaunch, panels that open one at a time and
 * close on a second press, pausing from the game, and the options checkboxes together with
 * quitting.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void Job17_Bunnies()
	{
		using var game = new Game();
		game.Run("wait 1", "send Anchor Bunny_Button", "send Anchor Clicked_Char2");
		Assert.Equal("COMMANDO", game.Text("Character_Label_Line_1"));
		Assert.Equal("10000", game.Text("Label_Character_Price"));
		// Two purchases of 7500 carrots give 15000; the commando at 10000 leaves 5000.
		Assert.Contains("YOU BOUGHT/COMMANDO BUNNY", game.Run("send Anchor Buy7500Carrots", "send Anchor Buy7500Carrots", "send Anchor Buy_Character"));
		Assert.Equal(5000, PlayerPrefs.GetInt("Carrots"));
		Assert.Equal("5000", game.Text("Char_Label_Carrots"));
		// Closing and reopening the panel redraws the current bunny, which is now the commando.
		game.Run("send Anchor Bunny_Button", "send Anchor Bunny_Button");
		Assert.Equal("SELECTED", game.Text("Label_Character_Price"));
		game.Run("send Anchor Clicked_Char1");
		Assert.Equal("SELECT", game.Text("Label_Character_Price"));
		// Buying a bunny that is already owned only selects it, so the carrots stay at 5000.
		game.Run("send Anchor Buy_Character", "send Anchor Clicked_Char2", "send Anchor Buy_Character", "send Anchor Bunny_Button");
		Assert.Equal(5000, PlayerPrefs.GetInt("Carrots"));
		Assert.True(game["army_cap"].active);
		Assert.False(game["indyhat2"].active);
		Assert.Equal("bunny2", game["rabbit01"].renderer.material.name);

		// The new Scene keeps the PlayerPrefs saved during this test, so the commando's cap shows
		// at launch.
		var relaunch = new Scene();
		relaunch.Run("wait 1");
		Assert.True(relaunch.objects["army_cap"].active);
		Assert.False(relaunch.objects["indyhat2"].active);
	}

	[Fact]
	public void Job18_MenuPanelsAndPause()
	{
		using var game = new Game();
		string[] panels = { "Missions", "Friends", "Leaderboard", "Shop", "Options", "Bunny" };
		game.Run("wait 1");
		foreach (string open in panels)
		{
			game.Run("send Anchor " + open + "_Button");
			// Exactly one panel is open after each button press, and the title buttons are hidden.
			foreach (string panel in panels) Assert.Equal(panel == open, game[panel + "_Panel"].active);
			Assert.False(game["Button_Screen"].active || game["Tap_to_Play"].active);
		}
		game.Run("send Anchor Bunny_Button");
		Assert.False(game["Bunny_Panel"].active);
		Assert.True(game["Button_Screen"].active && game["Tap_to_Play"].active);
		game.Run("send Anchor Shop_Button", "send Anchor Boosts_Button");
		Assert.True(game["Drag_Panel_Boosts"].active && !game["Drag_Panel_Store"].active);
		game.Run("send Anchor Store_Button");
		Assert.True(!game["Drag_Panel_Boosts"].active && game["Drag_Panel_Store"].active);
		game.Run("send Anchor Shop_Button");

		game.Play();
		game.Run("send Anchor PauzeButton");
		Assert.True(Global.Pauze && game["Missions_Panel"].active);
		float score = Global.TempScore;
		game.Run("wait 1", "send Anchor Missions_Button");
		// While paused, a second of waiting adds nothing to TempScore; Missions_Button then
		// unpauses.
		Assert.Equal(score, Global.TempScore);
		Assert.False(Global.Pauze || game["Missions_Panel"].active);
		game.Run("send Game_End PauzeButton");
		Assert.True(Global.Pauze && game["Game_End"].GetComponent<UIPanel>().enabled);
		game.Run("send Game_End PauzeButton");
		Assert.False(Global.Pauze || game["Game_End"].GetComponent<UIPanel>().enabled);
	}

	[Fact]
	public void Job19_Options()
	{
		using var game = new Game();
		bool quit = false;
		System.Action onQuit = () => quit = true;
		Application.quitting += onQuit;
		// Each checkbox is set before its message is sent, because the handlers read isChecked
		// rather than toggling.
		game.Run("wait 1", "send Anchor Options_Button", "check Checkbox_Music false", "send Anchor MusicOnOff",
			"check Checkbox_Sound false", "send Anchor SoundOnOff", "check Checkbox_Tutorial true", "send Anchor TutorialOnOff");
		Assert.Equal(0, PlayerPrefs.GetInt("Music", 1));
		Assert.False(game["Main Camera"].GetComponent<AudioSource>().enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound", 1));
		Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
		game.Run("check Checkbox_Tutorial false", "send Anchor TutorialOnOff", "send Anchor Options_Button");
		Assert.Equal(0, PlayerPrefs.GetInt("Tutorial", 1));
		game.Play();
		// With sound off no clip prints, even though the owl and coin pickups would play sounds.
		Assert.DoesNotContain("sound ", game.Run("send Rabbit GetOwl", "wait 1", "hit carrot_coin_30(Clone)", "swipe Left"));
		Assert.Equal(1, Global.Coins);

		game.Run("send Anchor QuitGame");
		// The handler is removed so it does not outlive this test.
		Application.quitting -= onQuit;
		Assert.True(quit);
	}
}
