/*
 * Drives mission sets through a Game with sent messages, swipes and waits. It then checks the text
 * Run returns, the mission checkboxes and labels, PlayerPrefs and Global fields. Checked reads the
 * checkbox of mission part 1, 2 or 3. Later asserts depend on state that earlier Run calls leave
 * in PlayerPrefs and Global.
 */
using UnityEngine;
using Xunit;

public class MissionTests
{
	static bool Checked(Game game, int part) => game["Missions_Checkbox_" + part].GetComponent<UICheckbox>().isChecked;

	[Fact]
	public void Job13_Missions()
	{
		using var game = new Game();
		// Two part skips at 1600 carrots each leave 7500 − 3200 = 4300 carrots, as asserted below.
		string said = game.Run("wait 1", "send Anchor Buy7500Carrots", "send Anchor Buy_Skip_Part1", "send Anchor Buy_Skip_Part2");
		Assert.Contains("Notification Long:JUMP 10 TIMES/", said);
		Assert.True(Checked(game, 1) && Checked(game, 2) && !Checked(game, 3));
		Assert.Equal(7500 - 2 * 1600, PlayerPrefs.GetInt("Carrots"));
		game.Play();
		said = game.Run("swipe Down", "wait 0.7", "swipe Down", "wait 0.7", "swipe Down", "wait 0.7", "swipe Down", "wait 0.7", "swipe Down", "wait 0.7");
		Assert.Contains("Notification Long:SLIDE 5 TIMES/", said);
		said = game.Run("wait 5");
		Assert.Contains("Notification Long:MISSION 1 COMPLETED/SCORE MULTIPLIER X2", said);
		// Completing set 1 moves currentMission to 2, clears all three checkboxes and raises the
		// part price label to 1700.
		Assert.Equal(2, PlayerPrefs.GetInt("currentMission"));
		Assert.Equal(("MISSION SET 02", "2", "1700"), (game.Text("Mission_Set_Top"), game.Text("Mission_Multiplier"), game.Text("MissionPart1Price")));
		Assert.False(Checked(game, 1) || Checked(game, 2) || Checked(game, 3));
		Assert.Equal(("GET 100 CARROTS IN ONE ", "RUN"), (game.Text("Missions_Mission_1_Line_1"), game.Text("Missions_Mission_1_Line_2")));
		float score = Global.TempScore;
		game.Run("wait 1");
		// With the x2 multiplier, one second adds 60 × 0.8 = 48 points, twice the 24 of
		// Job05_Score, checked to one decimal place.
		Assert.Equal(60 * 0.8f, Global.TempScore - score, 1);
	}

	[Fact]
	public void SetMissions_ParsesCodesAndSplitsLongLines()
	{
		using var game = new Game();
		game.Run("wait 1");
		Assert.Equal(("", 82f), (game.Text("Missions_Mission_1_Line_2"), game["Missions_Mission_1_Line_1"].transform.localPosition.y));
		// Each Test_Missions message advances one set, so twelve sends from set 1 reach set 13 and
		// sixteen more reach set 29.
		for (int set = 1; set < 13; set++) game.Run("send Rabbit Test_Missions");
		Assert.Equal(("JHPO", 3, "JCRO", "JWGO"), (Global.M_Type[1], Global.M_Amount[1], Global.M_Type[2], Global.M_Type[3]));
		Assert.Equal("MISSION SET 13", game.Text("Mission_Set_Top"));
		Assert.Equal(("JUMP OVER 3 HIPPOS IN ", "ONE RUN"), (game.Text("Missions_Mission_1_Line_1"), game.Text("Missions_Mission_1_Line_2")));
		Assert.Equal(106, game["Missions_Mission_1_Line_1"].transform.localPosition.y);
		Assert.Equal(("JUMP OVER 3 WAGONS IN ", "ONE RUN"), (game.Text("Missions_Mission_3_Line_1"), game.Text("Missions_Mission_3_Line_2")));
		for (int set = 13; set < 29; set++) game.Run("send Rabbit Test_Missions");
		Assert.Equal(("SCORE 150000 POINTS IN ", "ONE RUN"), (game.Text("Missions_Mission_1_Line_1"), game.Text("Missions_Mission_1_Line_2")));
		Assert.Equal(150000, Global.M_Amount[1]);
	}

	[Fact]
	public void MissionChecks_SavedTotalAgainstThisRun()
	{
		using var game = new Game();
		game.Play();
		// A saved total of 4 plus one slide gives 5, which finishes part 3 of set 1.
		PlayerPrefs.SetInt("Slides", 4);
		Assert.Contains("Mission Part Completed:3", game.Run("swipe Down", "wait 0.7"));
		game.Run("send Rabbit Test_Missions", "send Rabbit Test_Missions");
		Assert.Equal("SLDO", Global.M_Type[2]);
		// Eight more slides make 9 in this run and 13 saved; part 2 stays open until the tenth
		// slide of the run.
		for (int slide = 2; slide < 10; slide++) game.Run("swipe Down", "wait 0.7");
		Assert.False(Checked(game, 2), "13 slides saved, 9 in this run");
		Assert.Contains("Mission Part Completed:2", game.Run("swipe Down", "wait 0.7"));
	}
}
