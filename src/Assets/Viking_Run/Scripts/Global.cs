/*
 * Holds game-wide state as public static fields on a MonoBehaviour, so any script can read or
 * change coins, score, power-up timers, movement and menu flags, and per-run counters without
 * holding an instance. Static values outlive any instance and are not reset here.
 */
using UnityEngine;

[System.Serializable]
public partial class Global : MonoBehaviour {
	public static int Coins=0;
	public static int TotalCarrots=0;
	public static int HeartPrice = 1;
	
	public static bool WaitForCam = true;
	public static bool Dead = false;
	
	public static int DeadTimer=0;
	
	public static int CurrentRabbitPos = 1;
	
	public static bool Magnet = false;
	public static bool Bounce=false;
	public static bool Sliding = false;
	public static bool Jumping = false;
 	public static bool Pauze = false;
 	
	public static int Score = 0;
	public static float TempScore=0;
	public static bool Saved = false;
	public static bool EndofGame = false;
 	
	public static int BearFollowTimer = 0;
	
	public static bool Missons = false;
	public static bool Friends = false;
	public static bool Shop = false;
	public static bool Bunny = false;
	public static bool Options = false;
	public static bool Leaderboard = false;
	
	/// <summary>
	/// TITLE, PLAYING and DEAD are mode codes for GameMode, which starts at TITLE (1). They are
	/// mutable ints rather than constants, so assigning to one changes what that mode value means.
	/// </summary>
	public static int TITLE = 1;
	public static int PLAYING = 2;
	public static int DEAD = 3;
	public static int GameMode=TITLE;
	
	
	public static int ShoePower = 1;
	public static int ShoeTimer=0;	
	
	public static int MagnetTimer=0;
	
	public static int Starx2Timer=0;
	
	public static int OwlTimer=0;
	public static bool Tunnel=false;
	public static bool Water=false;	
	public static bool RandomParts=false;
	public static bool Shield = false;
	public static bool OnOwl=false;
	
	public static float RabbitHeight=15.2f;
	
	public static bool Grounded = false;

	
	public static int CurrentBunny = 1;
	
	/// <summary>
	/// Per-action counters, all starting at zero; nothing in this class increments or clears them.
	/// </summary>
	public static int Jumps=0;
	public static int Slides=0;
	public static int BounceElephants=0;
	public static int PickupCarrots=0;
	public static int JumpLion=0;
	public static int JumpCrocodile=0;
	public static int JumpHippo=0;
	public static int JumpWagon=0;
	public static int ShieldUsed=0;
	public static int OwlsUsed=0;
	public static int CollectStar2X=0;
	public static int CollectSneakers=0;
	public static int CollectMagnets=0;
	public static int CollectCharTokens=0;
	
	public static bool Tutorial=false;
	
	public static bool inTheTunnel = false;
	public static bool Frozen = false;
	
	public static int SpecialCounter= 0;
	
	public static int PurchaseChar1 = 0;
	public static bool newHighscore = false;
	
	public static int chestPickups = 0;
	
	public static float speedup = 0.0f;
	
	public static int NeedMoreHearts = 0;
	public static float bendspeed = 0.3f;
	/// <summary>
	/// M_Type and M_Amount are both sized to four slots, starting as null strings and zero amounts.
	/// </summary>
	public static string[] M_Type = new string[4];
	public static int[] M_Amount = new int[4];
	
	/// <summary>
	/// Start is empty, so all initial values come from the static field initializers above.
	/// </summary>
	void Start () {
	
	}
	
}
