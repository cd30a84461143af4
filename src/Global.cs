using UnityEngine;
using System.Collections.Generic;

public class Global
{
	public static int SETTINGS = 0;
	public static int TITLE = 1;
	public static int PLAYING = 2;
	public static int DEAD = 3;
	public static int SHOP = 4;
	public static int WAITING = 5;
	
	public static int GameMode = TITLE;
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

	public static int CurrentRabbitPos = 1;
	
	public static int[] CurrentSwipeX = new int[3] {-1, 0, 1};
	
	
	public static bool RightMouseDown = false;
	public static bool LeftMouseDown = false;
	public static bool GoUpMouseDown = false;
	public static bool GoDownMouseDown = false;
	public static bool TapToPlayStart = false;
	
	public static bool Jumping = false;
	public static bool Downing = false;
	public static bool Sliding = false;
	public static bool doLogo = true;
	public static bool DubbleJumped = false;

	public static string GameMusic = "01";
	public static int  speedup = 0;
	public static int  bendspeed = 0;
	
	public static bool RandomParts = false;
	
	
	public static int chestPickups = 0;
	
	public static Dictionary<string, string> ItemsPrices = new Dictionary<string, string>();
	
	public static int Tier = 0;

	
	public static int Score = 0;
	
	public static bool Dead = false;
	
	public static int BearSpeed = 100;
	
	public static bool RabbitThrough = false;
	
	public static bool ShowLogo = true;
	
	public static bool Tunnel = false;
	public static bool inTheTunnel = false;
	
	public static int Coins = 0;
	public static int TempScore = 0;
	
	public static int bearBarkTimer = 0;
	public static int BearFollowTimer = 600;
	public static bool Pauze = true;
	public static bool Frozen = true;
	
	
	public static bool Bounce = false;
	public static int DeadTimer = 0;
	
	public static bool Water = false;
	
	public static int Level = 0;
	
	public static bool Replay = false;
	
	public static float FreeScreensX = 0;
	public static float FreeScreensY = 0;
	
	public static float ScreensY = 0;
	
	
	public static int Jumps = 0;
	public static int Slides = 0;
	public static int BounceElephants = 0;
	public static int PickupCarrots = 0;
	public static int JumpLion = 0;
	public static int JumpCrocodile = 0;
	public static int JumpHippo = 0;
	public static int JumpWagon = 0;
	public static int ShieldUsed = 0;
	public static int OwlsUsed = 0;
	public static int CollectStar2X = 0;
	public static int CollectSneakers = 0;
	public static int CollectMagnets = 0;
	
	
}
