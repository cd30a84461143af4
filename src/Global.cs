/*
 * Holds game-wide settings and state as public static fields with starting values, so any code can
 * read or change them without an instance; there are no methods, and nothing here keeps the values
 * consistent.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class Global
{
	/// <summary>
	/// These are plain integer codes rather than an enum, so nothing blocks duplicate or
	/// out-of-range values.
	/// </summary>
	public static int SETTINGS = 0;
	public static int SHOP = 4;
	public static int WAITING = 5;
	
	public static bool Settings = false;
	
	public static int LaneCount = 3;
	public static int LaneSize = 15;
	public static int FenceDistance = 10;
	
	public static int Playing = 0;
	
	public static int CurrentSet = 0;
	public static int CurrentLane = 0;
	public static int CurrentRock = 0;
	
	public static int  Level1_Speed = 60;
	public static int Level2_Speed = 65;
	public static int Level3_Speed = 70;
	
	public static int speedUp = 0;
	
	public static int PartSize = 300;
	
	public static float ObstacleDistance = 200;
	public static float ObstacleStart = 100;
	
	public static int runSpeed = 50;
	public static int jumpSpeed = -30;
	public static int downSpeed = 30;

	
	/// <summary>
	/// Fixed at three entries, matching LaneCount's starting value of 3; changing LaneCount does
	/// not resize this array.
	/// </summary>
	public static int[] CurrentSwipeX = new int[3] {-1, 0, 1};
	
	
	public static bool RightMouseDown = false;
	public static bool LeftMouseDown = false;
	public static bool GoUpMouseDown = false;
	public static bool GoDownMouseDown = false;
	public static bool TapToPlayStart = false;
	
	public static bool Downing = false;
	public static bool doLogo = true;
	public static bool DubbleJumped = false;

	public static string GameMusic = "01";
	
	
	
	
	/// <summary>
	/// Starts empty, and prices are stored as strings, so they must be parsed before any
	/// arithmetic.
	/// </summary>
	public static Dictionary<string, string> ItemsPrices = new Dictionary<string, string>();
	
	public static int Tier = 0;

	
	
	
	public static int BearSpeed = 100;
	
	public static bool RabbitThrough = false;
	
	public static bool ShowLogo = true;
	
	
	
	public static int bearBarkTimer = 0;
	
	
	
	
	public static int Level = 0;
	
	public static bool Replay = false;
	
	public static float FreeScreensX = 0;
	public static float FreeScreensY = 0;
	
	public static float ScreensY = 0;
	
	
	
	
}
