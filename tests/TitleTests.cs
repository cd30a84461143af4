/*
 * Checks the start screen: default counters, the set-1 mission lines, that only Home_Panel is
 * visible, and the background rotations. It then checks that PressedStart starts a run whose score
 * label grows.
 */
using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void Job01_TitleScreen()
	{
		using var game = new Game();
		game.Run("wait 1");
		Assert.Equal("5", game.Text("Shop_Label_Hearts"));
		Assert.Equal("0", game.Text("Shop_Label_Carrots"));
		Assert.Equal("5", game.Text("Shield_Counter"));
		Assert.Equal("1", game.Text("Owl_Counter"));
		Assert.Equal("MISSION SET 01", game.Text("Mission_Set_Top"));
		Assert.Equal("JUMP 10 TIMES", game.Text("Missions_Mission_1_Line_1"));
		Assert.Equal("GET 50 CARROTS", game.Text("Missions_Mission_2_Line_1"));
		Assert.Equal("SLIDE 5 TIMES", game.Text("Missions_Mission_3_Line_1"));
		foreach (string panel in new[] { "Missions_Panel", "Shop_Panel", "Friends_Panel", "Bunny_Panel", "Options_Panel", "Leaderboard_Panel", "Game_Panel", "Game_End" })
			Assert.False(game[panel].active, panel);
		Assert.True(game["Home_Panel"].active);
		Assert.Equal(270, game["Background_Play"].transform.localRotation.eulerAngles.z, 1);
		Assert.Equal(90, game["Background_Home"].transform.localRotation.eulerAngles.z, 1);
		int playing = 0;
		// Over 180 steps of 0.0167 s the rabbit must be animating in more than 170, leaving room
		// for brief gaps between idle clips.
		for (int frame = 0; frame < 180; frame++)
		{
			game.Run("wait 0.0167");
			if (game.Scene.Rabbit.animation.isPlaying) playing++;
		}
		Assert.True(playing > 170, "the rabbit plays one idle animation after another");
	}

	[Fact]
	public void Job02_TapToPlay()
	{
		using var game = new Game();
		game.Run("wait 1", "send Rabbit PressedStart", "wait 5");
		Assert.False(game["Home_Panel"].active);
		Assert.True(game["Game_Panel"].active);
		Assert.Equal(Global.PLAYING, Global.GameMode);
		// The score label is parsed as an integer, so its six-digit padding, e.g. 000024, reads as
		// 24.
		int score = int.Parse(game.Text("Game_Score"));
		game.Run("wait 1");
		Assert.True(int.Parse(game.Text("Game_Score")) > score);
	}
}
