/*
 * Plays runs in a Game and checks the moving track, lane and jump controls, scoring, carrots,
 * power-ups, shield, owl rides and scene decoration. Parts lists the objects tagged Prefab sorted
 * by z, so index ^1 is the part farthest along z. Track records part numbers as parts first appear
 * in a seeded run, and Stretch checks a range of those numbers. Destroyed objects are detected
 * with Unity's overloaded ==, which makes a destroyed GameObject compare equal to null.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RunTests
{
	static GameObject[] Parts() => GameObject.FindGameObjectsWithTag("Prefab").OrderBy(p => p.transform.position.z).ToArray();

	[Fact]
	public void Job03_EndlessTrack()
	{
		using (var game = new Game())
		{
			game.Play();
			GameObject first = Parts()[1], last = Parts()[^1];
			float z = first.transform.position.z, speedup = Global.speedup;
			game.Run("wait 1");
			// Over one second the part must travel between 60 × 0.2344 ≈ 14.06 and 60 × 0.3 = 18
			// units toward lower z.
			Assert.InRange(z - first.transform.position.z, 60 * 0.2344f, 60 * 0.3f);
			Assert.True(Global.speedup > speedup);
			game.Run("wait 10");
			Assert.True(first == null, "a passed part is destroyed");
			// Seven parts stay alive, and the farthest has been replaced and lies between 11.72 ×
			// 5 = 58.6 and 11.72 × 6 = 70.32 on z.
			Assert.Equal(7, Parts().Length);
			Assert.NotEqual(last, Parts()[^1]);
			Assert.InRange(Parts()[^1].transform.position.z, 11.72f * 5, 11.72f * 6);
		}
		using (var game = new Game(tutorial: true))
		{
			game.Run("send Rabbit PressedStart", "wait 12");
			Assert.Contains(Parts(), p => p.name.StartsWith("prefab_09"));
		}
		using (var game = new Game())
		{
			game.Run("wait 1");
			var move = game["Main Camera"].GetComponent<moveStuff>();
			move.StartCoroutine(move.Button1());
			game.Run("wait 1");
			move.StartCoroutine(move.Button2());
			// The first four letters of each moveObject name, lowercased, are matched against the
			// four characters after the six-character "sound " prefix of each output line.
			string[] animals = GameObject.FindGameObjectsWithTag("moveObject").Select(a => a.name.Substring(0, 4).ToLower()).ToArray();
			Assert.NotEqual(animals[0], animals[1]);
			string[] sounds = game.Run("wait 9").Split('\n', System.StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(animals, sounds.Select(sound => sound.Substring(6, 4)));
		}
	}

	[Fact]
	public void Job04_SwipeControls()
	{
		using var game = new Game();
		GameObject rabbit = game.Scene.Rabbit;
		game.Run("wait 1", "swipe Left");
		Assert.Equal(1, Global.CurrentRabbitPos);
		game.Play();
		// Lanes run 0 to 2 and extra swipes stop at the ends: two lefts from lane 1 reach 0 at x
		// −2.5, and three rights reach 2 at x 2.5.
		game.Run("swipe Left", "swipe Left", "wait 0.5");
		Assert.Equal(0, Global.CurrentRabbitPos);
		Assert.Equal(-2.5f, rabbit.transform.position.x, 2);
		game.Run("swipe Right", "swipe Right", "swipe Right", "wait 0.5");
		Assert.Equal(2, Global.CurrentRabbitPos);
		Assert.Equal(2.5f, rabbit.transform.position.x, 2);
		game.Run("swipe Up", "wait 0.3");
		Assert.True(Global.Jumping);
		Assert.True(rabbit.transform.position.y > 16);
		game.Run("wait 1.5");
		Assert.False(Global.Jumping);
		// A jump rises above y 16 and lands back on the ground height 15.2 within about 1.8 s.
		Assert.Equal(15.2f, rabbit.transform.position.y, 2);
		game.Run("swipe Down", "wait 0.3");
		Assert.True(Global.Sliding);
		game.Run("wait 0.5");
		Assert.False(Global.Sliding);
		Assert.Equal((1, 1), (Global.Jumps, Global.Slides));
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("totaljumps"), PlayerPrefs.GetInt("Slides")));
		// Of three left swipes (one while paused, one on FrozenGround, one after UnFreeze), only
		// one moves the rabbit, from lane 2 to 1.
		game.Run("send Anchor PauzeButton", "swipe Left", "send Anchor PauzeButton", "hit FrozenGround", "swipe Left", "hit UnFreeze", "swipe Left");
		Assert.Equal(1, Global.CurrentRabbitPos);
	}

	[Fact]
	public void Job05_Score()
	{
		using var game = new Game();
		game.Play();
		float score = Global.TempScore;
		game.Run("wait 1");
		Assert.Equal(60 * 0.4f, Global.TempScore - score, 1);
		Assert.Equal(((int)Global.TempScore).ToString("000000"), game.Text("Game_Score"));
		game.Run("hit star_x2(Clone) moveScenerySpecial", "wait 0.1");
		score = Global.TempScore;
		game.Run("wait 1");
		Assert.Equal(60 * 0.8f, Global.TempScore - score, 1);
	}

	[Fact]
	public void Job06_Carrots()
	{
		using var game = new Game();
		game.Play();
		string said = game.Run("send Rabbit GetOwl", "wait 1", "hit carrot_coin_30(Clone)");
		Assert.Contains("sound get_carrot", said);
		Assert.Equal((1, 1, "1"), (Global.Coins, PlayerPrefs.GetInt("Carrots"), game.Text("Game_Carrots")));
		// With coinsx2 set, one carrot counts twice (1 → 3) and adds 20 to the score.
		PlayerPrefs.SetInt("coinsx2", 1);
		game.Run("wait 0.1");
		float score = Global.TempScore;
		game.Run("hit carrot_coin_30(Clone)");
		Assert.Equal((3, 3), (Global.Coins, PlayerPrefs.GetInt("Carrots")));
		Assert.Equal(score + 20, Global.TempScore);
		GameObject coin = GameObject.Find("carrot_coin_30(Clone)");
		game.Run("hit carrot_coin_30(Clone)", "wait 0.1");
		Assert.True(coin == null, "the carrot is gone");

		Assert.All(GameObject.FindGameObjectsWithTag("moveCoin"), c => Assert.Equal(27.5f, c.transform.position.y));
		// Coins all start at y 27.5; after the magnet at least one drops below 27 within 12 units
		// of the rabbit.
		game.Run("hit magnet(Clone) moveScenerySpecial", "wait 0.5");
		Assert.Contains(GameObject.FindGameObjectsWithTag("moveCoin"), c => c.transform.position.y < 27 && Vector3.Distance(c.transform.position, game.Scene.Rabbit.transform.position) < 12);
	}

	[Fact]
	public void Job07_PowerUps()
	{
		using var game = new Game();
		game.Play();
		for (int second = 0; second < 60 && GameObject.Find("star_x2(Clone)") == null; second++) game.Run("wait 1");
		PlayerPrefs.SetFloat("Multi", 1);
		game.Run("hit star_x2(Clone) moveScenerySpecial", "wait 0.1");
		Assert.InRange(Global.Starx2Timer, 990, 1000);
		GameObject cube = GameObject.Find("SpecialCube1"), part = cube.transform.parent.gameObject;
		game["Main Camera"].GetComponent<moveStuff>().SetHeart();
		game.Run("wait 0.0167");
		Assert.True(cube == null && part != null, "a placeholder is removed while a power-up runs");
		Assert.True(game["Starx2_Sprite"].active && game["Shoe_Progress"].active);
		Assert.Equal("2", game.Text("Mission_Multiplier"));
		game.Run("wait 17");
		Assert.False(game["Starx2_Sprite"].active || game["Shoe_Progress"].active);
		Assert.Equal("1", game.Text("Mission_Multiplier"));

		game.Run("hit shoe(Clone) moveScenerySpecial", "hit magnet(Clone) moveScenerySpecial", "hit chest(Clone) moveScenerySpecial", "wait 0.1");
		Assert.True(game["Left_Shoe"].active && game["Shoe_Sprite"].active && game["Magnet_Sprite"].active);
		Assert.Equal(1, Global.chestPickups);
		Assert.Equal("Mobile/VertexLit", game["Left_Shoe"].renderer.material.shader.name);
		Assert.Contains("YOUR REWARD", game.Run("wait 10", "hit Rock moveSceneryHit", "wait 15"));
	}

	[Fact]
	public void Job08_Shield()
	{
		using var game = new Game();
		game.Play();
		GameObject part = Parts()[1];
		// A double tap spends one of the 5 starting shields, so both labels read 4 and ShieldUsed
		// is saved as 1.
		game.Run("doubletap", "wait 0.1");
		Assert.Equal(("4", "4"), (game.Text("Shield_Counter"), game.Text("Shop_Label_Shields")));
		Assert.Equal(1, PlayerPrefs.GetInt("ShieldUsed"));
		Assert.True(game["shield"].active);
		// Hitting a rock under the shield keeps the game in PLAYING, removes nearby parts, refills
		// the track to seven parts and drops the shield.
		Assert.Contains("sound shield_sound", game.Run("hit Rock moveSceneryHit", "wait 1.5"));
		Assert.Equal(Global.PLAYING, Global.GameMode);
		Assert.True(part == null, "the parts near the rabbit are cleared");
		Assert.Equal(7, Parts().Length);
		Assert.False(Global.Shield);
	}

	[Fact]
	public void Job09_Owl()
	{
		using var game = new Game();
		game.Play();
		PlayerPrefs.SetInt("owls", 2);
		// With 2 owls saved, one is spent; the ride lifts the rabbit to y 27.2, ends within 9.5 s
		// and lands it back at 15.2 two seconds later.
		game.Run("send Rabbit GetOwl", "wait 2.5");
		Assert.Equal("1", game.Text("Owl_Counter"));
		Assert.Equal(27.2f, game.Scene.Rabbit.transform.position.y, 1);
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("moveCoin"));
		game.Run("wait 7");
		Assert.False(Global.OnOwl);
		game.Run("wait 2");
		Assert.Equal(15.2f, game.Scene.Rabbit.transform.position.y, 1);
		game.Run("send Rabbit GetOwl", "wait 2", "swipe Down");
		Assert.False(Global.OnOwl);
		Assert.Equal("0", game.Text("Owl_Counter"));
	}

	[Fact]
	public void Score_PaddingAtADigitBoundary()
	{
		using var game = new Game();
		game.Play();
		// At Job05's 24 points per second, a 0.0167 s step adds about 0.4, so 9999.3 becomes
		// 9999.7 and then 10000.1, crossing into five digits.
		Global.TempScore = 9999.3f;
		game.Run("wait 0.0167");
		Assert.Equal("009999", game.Text("Game_Score"));
		game.Run("wait 0.0167");
		Assert.Equal("010000", game.Text("Game_Score"));
	}

	// The numbers of the track parts placed, in order, over a run with Random pinned.
	static List<int> Track(int seed, int seconds)
	{
		using var game = new Game(seed: seed);
		game.Play();
		var seen = new HashSet<GameObject>();
		var placed = new List<int>();
		for (int second = 0; second < seconds; second++)
		{
			game.Run("wait 1");
			// Characters 7 to 9 of the name are parsed as the part number; seen keeps a part that
			// stays on screen for several seconds from being added again.
			foreach (GameObject part in Parts()) if (seen.Add(part)) placed.Add(int.Parse(part.name.Substring(7, 3)));
		}
		return placed;
	}

	// A stretch starts after its entry part and runs on its own parts until its exit parts.
	static void Stretch(List<int> track, int entry, int[] exit, System.Func<int, bool> inside)
	{
		// IndexOf gives −1 for an absent entry, so start is 0 and the next assert fails. The loop
		// walks until the next exit.Length numbers equal exit, checking each part before them, and
		// throws ArgumentOutOfRangeException if the track ends first.
		int start = track.IndexOf(entry) + 1, end = start;
		Assert.True(start > 0, "the stretch comes with this seed");
		while (!track.Skip(end).Take(exit.Length).SequenceEqual(exit)) Assert.True(inside(track[end++]), "part " + track[end - 1]);
		Assert.True(end - start >= 25);
	}

	[Fact]
	public void Track_TunnelWaterAndRandomStretches()
	{
		// Seed 4 must show parts 72 to 83 after part 39, ending with 81 to 84; seed 10 must show
		// 60 to 67 after part 7.
		Stretch(Track(4, 50), 39, new[] { 81, 82, 83, 84 }, part => part >= 72 && part <= 83);
		List<int> track = Track(10, 110);
		Stretch(track, 7, new[] { 32, 33, 34, 35 }, part => part >= 60 && part <= 67);
		int random = track.IndexOf(43) + 1;
		List<int> stretch = track.Skip(random).TakeWhile(part => part >= 101).ToList();
		Assert.True(stretch.Count >= 25);
		for (int i = 0; i < stretch.Count; i++)
			Assert.True(stretch[i] == 118 ? stretch[i - 1] == 117 : (stretch[i] >= 130) != (i > 0 && stretch[i - 1] >= 130 && stretch[i - 1] != 118), string.Join(",", stretch));
	}

	[Fact]
	public void Job21_SceneDecor()
	{
		using var game = new Game();
		game.Run("wait 1");
		var move = game["Main Camera"].GetComponent<moveStuff>();
		// Five pickup prefabs are placed at (0, 16, 30); after 0.5 s each has spun about one axis,
		// to 50 or 310 degrees, or 30 for Shine_Light, which also changes scale.
		GameObject[] pickups = new[] { move.StarX2, move.Shoe, move.Magnet, move.Chest, move.Shine_Light }
			.Select(prefab => (GameObject)Object.Instantiate(prefab, new Vector3(0, 16, 30), Quaternion.identity)).ToArray();
		float heart = game["heart"].transform.eulerAngles.z, finger = game["Tutorial_Finger_Sprite_Right"].transform.eulerAngles.z;
		game.Run("wait 0.5");
		Assert.Equal(50, pickups[0].transform.eulerAngles.y, 0);
		Assert.Equal(50, pickups[1].transform.eulerAngles.z, 0);
		Assert.Equal(310, pickups[2].transform.eulerAngles.y, 0);
		Assert.Equal(310, pickups[3].transform.eulerAngles.y, 0);
		Assert.Equal(30, pickups[4].transform.eulerAngles.z, 0);
		Assert.NotEqual(1, pickups[4].transform.localScale.x);
		Assert.Equal((heart + 310) % 360, game["heart"].transform.eulerAngles.z, 0);
		Assert.NotEqual(finger, game["Tutorial_Finger_Sprite_Right"].transform.eulerAngles.z);
		game.Run("wait 3");
		Assert.True(game["rabbittest"].animation.isPlaying && game["Black_Rabbit"].animation.isPlaying);

		Transform cam = game["Main Camera"].transform;
		// Offsets to both boards are projected on the camera's right and up axes: the left board
		// lies to the left, the right board to the right, both below centre.
		Vector3 left = game["bord_left"].transform.position - cam.position, right = game["bord_right"].transform.position - cam.position;
		Vector3 side = cam.rotation * new Vector3(1, 0, 0), up = cam.rotation * new Vector3(0, 1, 0);
		float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		Assert.True(Dot(left, side) < 0 && Dot(right, side) > 0 && Dot(left, up) < 0 && Dot(right, up) < 0);

		game.Play();
		Assert.True(Global.Grounded);
		Transform background = game["background3"].transform;
		bool wrapped = false;
		// Over 120 steps background3 must stay within z −100 to 40 and at least once jump back to
		// a higher z, which shows it wraps around.
		for (int frame = 0; frame < 120; frame++)
		{
			float z = background.position.z;
			game.Run("wait 0.0167");
			wrapped |= background.position.z > z;
			Assert.True(background.position.z >= -100 && background.position.z <= 40);
		}
		Assert.True(wrapped);
	}
}
