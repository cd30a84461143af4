/*
 * Plays whole games through Game and the scene's text commands, then checks what follows a death:
 * obstacles, water and bounce cubes, the Save Me offer and its rising heart price, the end screen
 * and restart, and the tutorial. Each test opens a fresh Game in a using block. Its Dispose
 * restores the console and fails the test if any script printed an exception. The assertions read
 * Global's static fields and PlayerPrefs directly, which works only because the tests run one at a
 * time.
 */
using UnityEngine;
using Xunit;

public class DeathTests
{
	[Fact]
	public void Job10_ObstaclesAndDeath()
	{
		using var game = new Game();
		game.Play();
		// The output of both runs is collected so that sounds and notifications from the hit and
		// from the end screen are checked together below.
		string said = game.Run("hit Rock moveSceneryHit", "wait 1");
		Assert.Equal(Global.DEAD, Global.GameMode);
		Assert.True(Global.Score > 0);
		// On fresh PlayerPrefs the first death's score becomes the high score, which is why NEW
		// HIGHSCORE with that score is expected.
		Assert.Equal(Global.Score, PlayerPrefs.GetInt("HighScore"));
		Assert.True(game["Button_Save_me"].active);
		Assert.Equal(0.67f, game["Button_Save_me"].transform.position.y, 2);
		said += game.Run("wait 9");
		Assert.Equal(270, game["Black_Rabbit"].transform.eulerAngles.y, 1);
		Assert.False(game["Button_Save_me"].active);
		Assert.True(game["Game_End"].active);
		// Hearts read 5, the count a new player has, since "Hearts" is read with 5 as its default
		// elsewhere in these tests.
		Assert.Equal(("0", "5"), (game.Text("End_Label_Carrots"), game.Text("End_Label_Hearts")));
		foreach (string line in new[] { "sound bunny_hit_something", "sound black_rabbit_punch_bunny", "sound show_score_after_die", "Notification:NEW HIGHSCORE/" + Global.Score })
			Assert.Contains(line, said);
	}

	[Fact]
	public void Hits_WaterAndBounce()
	{
		using (var game = new Game())
		{
			game.Play();
			Assert.Contains("sound bunny_fall_in_water", game.Run("hit WaterColliderHit moveSceneryHit", "wait 6"));
			Assert.Equal(Global.DEAD, Global.GameMode);
			Assert.True(game["Game_End"].active);
		}
		using (var game = new Game())
		{
			game.Play();
			Assert.True(Global.BearFollowTimer > 0);
			// The black rabbit is still following right after Play, so hitting an elephant kills
			// instead of bouncing; the lane stays 0.
			game.Run("hit BounceCubeElephant moveSceneryBounce", "wait 0.1");
			Assert.Equal((0, 1), (Global.CurrentRabbitPos, Global.BounceElephants));
			Assert.Equal(Global.DEAD, Global.GameMode);
		}
		using (var game = new Game())
		{
			game.Play();
			game.Run("swipe Right", "wait 4");
			Assert.Equal(0, Global.BearFollowTimer);
			// After swipe Right and 4 seconds the follow timer is 0, so the same hit bounces the
			// rabbit from lane 0 to 1 and play goes on.
			game.Run("hit BounceCubeElephant moveSceneryBounce", "wait 0.1");
			Assert.Equal(1, Global.CurrentRabbitPos);
			Assert.Equal(Global.PLAYING, Global.GameMode);
			Assert.True(Global.BearFollowTimer > 0, "the black rabbit follows again");
		}
	}

	[Fact]
	public void Job11_SaveMe()
	{
		using var game = new Game();
		game.Play();
		// The second press 0.2 s after the first charges nothing: 5 hearts minus one save at price
		// 1 leaves 4, and the price rises to 3.
		game.Run("hit Rock moveSceneryHit", "wait 0.5", "send Save_Me_Panel Save_Me", "wait 0.2", "send Save_Me_Panel Save_Me", "wait 1.3");
		Assert.Equal((4, 3), (PlayerPrefs.GetInt("Hearts", 5), Global.HeartPrice));
		Assert.Equal(Global.PLAYING, Global.GameMode);
		game.Run("wait 1");
		Assert.Equal(-77.2f, game["Black_Rabbit"].transform.position.z, 2);
		int score = Global.Score;
		game.Run("wait 10");
		Assert.Equal(Global.PLAYING, Global.GameMode);
		Assert.True(Global.Score > score);
		Assert.False(game["Game_End"].active);
	}

	[Fact]
	public void SaveMe_PriceRisesAndTooFewHeartsOpenTheStore()
	{
		using var game = new Game();
		game.Play();
		game.Run("hit Rock moveSceneryHit", "wait 0.5", "send Save_Me_Panel Save_Me", "wait 4");
		game.Run("hit Rock moveSceneryHit", "wait 0.5", "send Save_Me_Panel Save_Me", "wait 4");
		// Two deaths saved at prices 1 and 3 take 5 hearts down to 1 and raise the price to 5.
		Assert.Equal((1, 5), (PlayerPrefs.GetInt("Hearts", 5), Global.HeartPrice));
		string said = game.Run("hit Rock moveSceneryHit", "wait 0.5", "send Save_Me_Panel Save_Me");
		// Price 5 with 1 heart leaves the player 4 short, so the shop opens instead.
		Assert.Contains("Notification:U NEED 4 HEARTS/TO CONTINUE!", said);
		Assert.True(game["Shop_Panel"].active && game["Drag_Panel_Store"].active);
		game.Run("send Anchor Buy10Hearts", "send Anchor Shop_Button_Close", "wait 2");
		// Buying 10 hearts gives 11, and closing the shop pays the pending price of 5: 6 left,
		// next price 7.
		Assert.Equal((6, 7), (PlayerPrefs.GetInt("Hearts", 5), Global.HeartPrice));
		Assert.Equal(Global.PLAYING, Global.GameMode);
		Assert.False(game["Shop_Panel"].active);

		// With 6 hearts and price 7, closing the shop without buying lets the death stand, and the
		// price resets to 1.
		game.Run("wait 3", "hit Rock moveSceneryHit", "wait 0.5", "send Save_Me_Panel Save_Me", "send Anchor Shop_Button_Close", "wait 3");
		Assert.Equal(Global.DEAD, Global.GameMode);
		Assert.True(game["Game_End"].active);
		Assert.Equal(1, Global.HeartPrice);
		game.Run("send Rabbit PlayGame", "wait 2.5", "hit Rock moveSceneryHit", "wait 12");
		Assert.True(game["Game_End"].active, "the next death ends on the end screen again");
	}

	[Fact]
	public void Job12_EndScreen()
	{
		using var game = new Game();
		game.Play();
		game.Run("send Rabbit GetOwl", "wait 1", "hit carrot_coin_30(Clone)", "swipe Down", "wait 1", "hit Rock moveSceneryHit");
		// Steps about one 60 Hz frame at a time, for at most 600 frames, so the end screen is
		// caught as soon as it appears and before its score label has finished counting up.
		for (int frame = 0; frame < 600 && !game["Game_End"].active; frame++) game.Run("wait 0.0167");
		game.Run("wait 0.1");
		// 0.1 s after the screen appears the label is still between 1 and the final score; 3 s
		// later it shows the full score.
		Assert.InRange(int.Parse(game.Text("Label Score")), 1, Global.Score - 1);
		game.Run("wait 3");
		Assert.Equal(Global.Score.ToString(), game.Text("Label Score"));
		// The single carrot comes from the carrot_coin_30 picked up while flying on the owl.
		Assert.Equal("1", game.Text("Carrots_Label"));
		Assert.Equal(PlayerPrefs.GetInt("HighScore").ToString(), game.Text("Label BestScore"));

		game.Run("send Rabbit PlayGame", "wait 2.5");
		Assert.Equal(Global.PLAYING, Global.GameMode);
		Assert.True(game["Game_Panel"].active && !game["Game_End"].active);
		Assert.InRange(Global.Score, 1, 100);

		game.Run("hit Rock moveSceneryHit", "wait 10");
		// The second run picked up nothing, so the carrot label starts again from 0.
		Assert.Equal("0", game.Text("Carrots_Label"));
		game.Run("send Rabbit Home", "wait 2");
		Assert.Equal(Global.TITLE, Global.GameMode);
		Assert.True(game["Home_Panel"].active && !game["Game_End"].active);
	}

	[Fact]
	public void Job20_Tutorial()
	{
		using var game = new Game(tutorial: true);
		// Game(tutorial: true) leaves "Tutorial" unset, so the tutorial plays and the SwipeLeft
		// trigger shows its hint.
		game.Run("send Rabbit PressedStart", "wait 5", "hit SwipeLeft", "wait 0.5");
		Assert.True(game["Tutorial_Swipe_Left"].active);
		float angle = game["Tutorial_Finger_Sprite_Left"].transform.eulerAngles.z;
		game.Run("wait 0.2");
		// The finger sprite keeps rotating, so two samples 0.2 s apart must differ.
		Assert.NotEqual(angle, game["Tutorial_Finger_Sprite_Left"].transform.eulerAngles.z);
		game.Run("wait 3");
		Assert.False(game["Tutorial_Swipe_Left"].active);

		Assert.Contains("Notification:GET READY/TO RUN!", game.Run("hit TutorialEnd"));
		// Reaching the tutorial's end saves "Tutorial" as 0 and unchecks the option.
		Assert.Equal(0, PlayerPrefs.GetInt("Tutorial", 1));
		Assert.False(game["Checkbox_Tutorial"].GetComponent<UICheckbox>().isChecked);
		string said = game.Run("wait 10");
		Assert.Contains("Notification:TAP ON OWL/ICON TO FLY", said);
		Assert.Contains("Notification:DOUBLE TAP/FOR SHIELD", said);
	}

	[Fact]
	public void Tutorial_DeathRestartsIt()
	{
		using var game = new Game(tutorial: true);
		game.Run("send Rabbit PressedStart", "wait 12");
		Assert.Contains("Notification:YOU FAILED : (/TRY AGAIN", game.Run("hit Rock moveSceneryHit", "wait 0.1"));
		// A death during the tutorial does not end the game: play restarts with a low score and
		// the level sequence restarts from its first prefab.
		Assert.Equal(Global.PLAYING, Global.GameMode);
		Assert.True(Global.TempScore < 10);
		Assert.Contains(GameObject.FindGameObjectsWithTag("Prefab"), p => p.name == "prefab_010(Clone)");
		game.Run("wait 6");
		Assert.Contains(GameObject.FindGameObjectsWithTag("Prefab"), p => p.name == "prefab_090(Clone)");
	}
}
