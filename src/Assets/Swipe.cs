/*
 * Drives the runner's per-frame play loop: it reads swipe and double-tap gestures, moves the
 * rabbit, bear and camera between three lanes, and applies gravity, jumps and slides. It also
 * counts down the power-up timers, adds score and checks mission goals. Most state is shared
 * through static fields on Global, and the frame-counted timers are started elsewhere by setting
 * them to their full length. Update reacts to those values on the next frame, and also to
 * Global.Bounce, which triggers the shield, the bear or a death. Start must run first, because
 * every other method uses the objects it looks up by name.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SwipeJS : MonoBehaviour
{
	public GameObject Rabbit;

	public GameObject Bear;

	public GameObject Owl;

	public GameObject OwlRenderer;

	public GameObject MainCam;

	/// <summary>
	/// Duration in seconds of the rabbit's and camera's sideways tween; the bear's tween takes
	/// three times as long.
	/// </summary>
	public float tweenSpeed;

	private CharacterController RabbitController;

	private CharacterController BearController;

	private Vector3 moveDirection;

	private Vector3 BearmoveDirection;

	/// <summary>
	/// Downward acceleration subtracted from both vertical speeds each frame while the owl is not
	/// active.
	/// </summary>
	private float gravity;

	private float startHeight;

	private bool slide;

	private Vector3 BearVector3;

	/// <summary>
	/// Frames left before the bear copies the rabbit's jump. Jump sets it to 15, and Update gives
	/// the bear its upward speed when it reaches zero.
	/// </summary>
	private int BearWait;

	/// <summary>
	/// Last sideways swipe: 1 after MoveLeft and 2 after MoveRight. A bounce uses it to undo that
	/// lane change.
	/// </summary>
	private int SwipedDir;

	/// <summary>
	/// Lane x positions indexed by Global.CurrentRabbitPos, which the move methods keep between 0
	/// and 2, so at least three entries are needed.
	/// </summary>
	public float[] RabbitPos;

	private UILabel Game_Score;

	private UILabel Shield_Counter;

	private UILabel Shop_Label_Shields;

	private UILabel Owl_Counter;

	private UILabel Shop_Label_Owls;

	private GameObject Left_Shoe;

	private GameObject Right_Shoe;

	private GameObject shield_obj;

	private GameObject Shoe_Progress;

	private UISlider Shoe_Progress_Slider;

	private GameObject Shoe_Sprite;

	private GameObject Magnet_Sprite;

	private GameObject Starx2_Sprite;

	private GameObject Owl_Sprite;

	/// <summary>
	/// Starting length of each timer, captured on its first counting frame, used as the denominator
	/// for the progress slider.
	/// </summary>
	private float TotalShoeTime;

	private float TotalMagnetTime;

	private float TotalStarx2Time;

	private float TotalOwlTime;

	private GameObject RabbitRenderer;

	public GameObject Shine_Light;

	public AudioClip bunny_going_left;

	public AudioClip bunny_going_right;

	public AudioClip bunny_jump;

	public AudioClip bunny_running;

	public AudioClip bunny_slide_down;

	public AudioClip mine_wagon_rolling;

	public AudioClip shield_sound;

	public AudioClip owl_flying;

	public GameObject carrot_coin_30;

	/// <summary>
	/// True while a footstep clip is playing, so Update does not start another one.
	/// </summary>
	private bool playfootstep;

	private bool playflyingowl;

	private GameObject background3;

	private UILabel Mission_Multiplier;

	/// <summary>
	/// Carrot x positions indexed by coincurpos (0 to 2) while flying on the owl.
	/// </summary>
	public float[] coinpos;

	/// <summary>
	/// Random pick of 0 or 1 that decides whether the carrot line shifts down or up a lane.
	/// </summary>
	public int rndcoind;

	/// <summary>
	/// Carrots left in the current line before a new lane is chosen.
	/// </summary>
	public int rndamount;

	public int coincurpos;

	/// <summary>
	/// Frames to wait before the next carrot spawns.
	/// </summary>
	public int coindelay;

	private bool doitonce;

	private Vector3 camPosition;

	public SwipeJS()
	{
		// With rndamount 10 and coindelay 1, the first owl frame only counts the delay down. The
		// second frame spawns a carrot in lane 1, and only after ten carrots does a new lane get
		// picked.
		moveDirection = Vector3.zero;
		BearmoveDirection = Vector3.zero;
		gravity = 15f;
		rndamount = 10;
		coincurpos = 1;
		coindelay = 1;
	}

	public virtual void Start()
	{
		// Looks up the UI and scene objects by exact name; a missing object stops Start at the
		// first dereference of it.
		Mission_Multiplier = (UILabel)GameObject.Find("Mission_Multiplier").GetComponent(typeof(UILabel));
		RabbitController = (CharacterController)Rabbit.GetComponent(typeof(CharacterController));
		BearController = (CharacterController)Bear.GetComponent(typeof(CharacterController));
		BearVector3 = Bear.transform.position;
		Game_Score = (UILabel)GameObject.Find("Game_Score").GetComponent(typeof(UILabel));
		Shield_Counter = (UILabel)GameObject.Find("Shield_Counter").GetComponent(typeof(UILabel));
		Shop_Label_Shields = (UILabel)GameObject.Find("Shop_Label_Shields").GetComponent(typeof(UILabel));
		Left_Shoe = GameObject.Find("Left_Shoe");
		Right_Shoe = GameObject.Find("Right_Shoe");
		shield_obj = GameObject.Find("shield");
		Shoe_Progress = GameObject.Find("Shoe_Progress");
		Shoe_Progress_Slider = (UISlider)GameObject.Find("Shoe_Progress").GetComponent(typeof(UISlider));
		Shoe_Progress.SetActiveRecursively(false);
		Shoe_Sprite = GameObject.Find("Shoe_Sprite");
		NGUITools.SetActive(Shoe_Sprite, false);
		Magnet_Sprite = GameObject.Find("Magnet_Sprite");
		NGUITools.SetActive(Magnet_Sprite, false);
		Starx2_Sprite = GameObject.Find("Starx2_Sprite");
		NGUITools.SetActive(Starx2_Sprite, false);
		Owl_Sprite = GameObject.Find("Owl_Sprite");
		NGUITools.SetActive(Owl_Sprite, false);
		// Hides the shoes and shield at the start. ShoesOff reads MainCam, so that field must be
		// assigned in the inspector.
		ShoesOff();
		ShieldOff();
		Owl = GameObject.Find("Owl");
		OwlRenderer = GameObject.Find("WLObjOwl");
		OwlRenderer.renderer.enabled = false;
		Owl_Counter = (UILabel)GameObject.Find("Owl_Counter").GetComponent(typeof(UILabel));
		Shop_Label_Owls = (UILabel)GameObject.Find("Shop_Label_Owls").GetComponent(typeof(UILabel));
		RabbitRenderer = GameObject.Find("rabbit01");
		background3 = GameObject.Find("background3");
	}

	public virtual void fill_sky_with_carrots()
	{
		// Called every frame while on the owl. Spawning resets the delay to 6, so a carrot appears
		// every seventh frame.
		if (coindelay == 0)
		{
			// When a line runs out, picks a new length of 3 + floor(value*7), normally 3 to 9, and
			// moves one lane left or right.
			if (rndamount == 0)
			{
				rndcoind = (int)(UnityEngine.Random.value * 2);
				rndamount = (int)(UnityEngine.Random.value * 7 + 3);
				if (rndcoind == 0)
				{
					coincurpos--;
				}
				else
				{
					coincurpos++;
				}
				// Going off either edge resets to the middle lane instead of clamping. For
				// example, lane 0 minus 1 gives -1, which becomes 1.
				if (coincurpos < 0)
				{
					coincurpos = 1;
				}
				if (coincurpos > 2)
				{
					coincurpos = 1;
				}
			}
			// Spawns at a fixed height of 27.5 and z of -30, in the chosen lane.
			UnityEngine.Object.Instantiate(carrot_coin_30, new Vector3(coinpos[coincurpos], 27.5f, -30f), Quaternion.identity);
			rndamount--;
			coindelay = 6;
		}
		else
		{
			coindelay--;
		}
	}

	public virtual void ShoesOn()
	{
		((moveStuff)MainCam.GetComponent(typeof(moveStuff))).ChangeShoeShader(true);
		Left_Shoe.SetActiveRecursively(true);
		Right_Shoe.SetActiveRecursively(true);
		Shoe_Progress.SetActiveRecursively(true);
		NGUITools.SetActive(Shoe_Sprite, true);
	}

	public virtual void ShoesOff()
	{
		((moveStuff)MainCam.GetComponent(typeof(moveStuff))).ChangeShoeShader(false);
		Left_Shoe.SetActiveRecursively(false);
		Right_Shoe.SetActiveRecursively(false);
		Shoe_Progress.SetActiveRecursively(false);
		NGUITools.SetActive(Shoe_Sprite, false);
	}

	public virtual void MagnetOn()
	{
		// The magnet, star and owl power-ups share the one Shoe_Progress bar and differ only in
		// which icon they show.
		Shoe_Progress.SetActiveRecursively(true);
		NGUITools.SetActive(Magnet_Sprite, true);
	}

	public virtual void MagnetOff()
	{
		Shoe_Progress.SetActiveRecursively(false);
		NGUITools.SetActive(Magnet_Sprite, false);
	}

	public virtual void Starx2On()
	{
		// Shows the doubled multiplier: currentMission 3 displays 6. Starx2Off restores the plain
		// value.
		Mission_Multiplier.text = (PlayerPrefs.GetInt("currentMission", 1) * 2).ToString();
		Shoe_Progress.SetActiveRecursively(true);
		NGUITools.SetActive(Starx2_Sprite, true);
	}

	public virtual void Starx2Off()
	{
		Mission_Multiplier.text = PlayerPrefs.GetInt("currentMission", 1).ToString();
		Shoe_Progress.SetActiveRecursively(false);
		NGUITools.SetActive(Starx2_Sprite, false);
	}

	public virtual void OwlOn()
	{
		Shoe_Progress.SetActiveRecursively(true);
		NGUITools.SetActive(Owl_Sprite, true);
		// Spends one owl from the saved stock (1 if none is saved) and refreshes the in-game and
		// shop counters.
		PlayerPrefs.SetInt("owls", PlayerPrefs.GetInt("owls", 1) - 1);
		Owl_Counter.text = PlayerPrefs.GetInt("owls", 1).ToString();
		Shop_Label_Owls.text = PlayerPrefs.GetInt("owls", 1).ToString();
		// While OnOwl is true, Update skips gravity and the character-controller move, and plays
		// the sitting animation with carrot spawning.
		Global.OnOwl = true;
	}

	public virtual void OwlOff()
	{
		Shoe_Progress.SetActiveRecursively(false);
		NGUITools.SetActive(Owl_Sprite, false);
		// Ends the flight: hides the owl model, resumes the run loop and clears the timer. This
		// stops a flight that a slide cut short.
		Global.OnOwl = false;
		OwlRenderer.renderer.enabled = false;
		Rabbit.animation.CrossFade("run_01");
		Rabbit.animation.wrapMode = WrapMode.Loop;
		Global.OwlTimer = 0;
		Global.Sliding = false;
		// A small upward speed so gravity starts from a gentle rise rather than a drop when the
		// owl leaves.
		moveDirection.y = 1f;
	}

	public virtual void RemoveAllTimerBars()
	{
		// Hides every power-up indicator and zeroes all four timers so Update stops counting them.
		// The shield is also dropped.
		Shoe_Progress.SetActiveRecursively(false);
		NGUITools.SetActive(Owl_Sprite, false);
		NGUITools.SetActive(Starx2_Sprite, false);
		NGUITools.SetActive(Magnet_Sprite, false);
		NGUITools.SetActive(Shoe_Sprite, false);
		Left_Shoe.SetActiveRecursively(false);
		Right_Shoe.SetActiveRecursively(false);
		Starx2Off();
		Global.ShoeTimer = 0;
		Global.MagnetTimer = 0;
		Global.Starx2Timer = 0;
		Global.OwlTimer = 0;
		NGUITools.SetActive(shield_obj, false);
		Global.Shield = false;
	}

	public virtual void ShieldOn()
	{
		// Needs active play, at least one saved shield (5 if never saved) and no shield already
		// up. A double tap while shielded does nothing.
		if (Global.GameMode == Global.PLAYING && PlayerPrefs.GetInt("shield", 5) > 0 && !Global.Shield)
		{
			Global.ShieldUsed++;
			// The ShieldUsed pref keeps a total across runs, which the USHA missions check.
			// Global.ShieldUsed counts only this run and feeds the USHO missions.
			PlayerPrefs.SetInt("ShieldUsed", PlayerPrefs.GetInt("ShieldUsed", 0) + 1);
			// Mission_PartN equal to 0 means that part is not yet complete. Slots 1 to 3 of M_Type
			// and M_Amount describe the three mission parts.
			if (Global.M_Type[1] == "USHA" && PlayerPrefs.GetInt("Mission_Part1") == 0 && PlayerPrefs.GetInt("ShieldUsed") >= Global.M_Amount[1])
			{
				((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(1));
			}
			if (Global.M_Type[2] == "USHA" && PlayerPrefs.GetInt("Mission_Part2") == 0 && PlayerPrefs.GetInt("ShieldUsed") >= Global.M_Amount[2])
			{
				((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(2));
			}
			if (Global.M_Type[3] == "USHA" && PlayerPrefs.GetInt("Mission_Part3") == 0 && PlayerPrefs.GetInt("ShieldUsed") >= Global.M_Amount[3])
			{
				((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(3));
			}
			if (Global.M_Type[1] == "USHO" && PlayerPrefs.GetInt("Mission_Part1") == 0 && Global.ShieldUsed >= Global.M_Amount[1])
			{
				((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(1));
			}
			if (Global.M_Type[2] == "USHO" && PlayerPrefs.GetInt("Mission_Part2") == 0 && Global.ShieldUsed >= Global.M_Amount[2])
			{
				((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(2));
			}
			if (Global.M_Type[3] == "USHO" && PlayerPrefs.GetInt("Mission_Part3") == 0 && Global.ShieldUsed >= Global.M_Amount[3])
			{
				((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(3));
			}
			// Takes one shield from the saved stock and shows the new count in both labels.
			PlayerPrefs.SetInt("shield", PlayerPrefs.GetInt("shield", 5) - 1);
			Shield_Counter.text = PlayerPrefs.GetInt("shield", 5).ToString();
			Shop_Label_Shields.text = PlayerPrefs.GetInt("shield", 5).ToString();
			NGUITools.SetActive(shield_obj, true);
			Global.Shield = true;
		}
	}

	public virtual void ShieldOff()
	{
		NGUITools.SetActive(shield_obj, false);
		Global.Shield = false;
	}

	public virtual void Update()
	{
		// Every step below runs once per rendered frame, so timers and score depend on frame rate,
		// not elapsed time.
		if (!Global.Pauze && Global.GameMode == Global.PLAYING)
		{
			if (Global.ShoeTimer > 0)
			{
				// A timer is started by setting it to its full length, 500 or 1000 frames times
				// (upgrade level + 1). Equality with that length marks its first frame. For
				// example, with Sneakers 1 it equals 1000 once, and then the shoes turn on.
				if (Global.ShoeTimer == 500 * (PlayerPrefs.GetFloat("Sneakers") + 1))
				{
					TotalShoeTime = Global.ShoeTimer;
					ShoesOn();
				}
				Global.ShoeTimer--;
				// Works out to ShoeTimer / TotalShoeTime. With Total 1000, the bar reads 0.999
				// after the first frame and 0 on the last.
				Shoe_Progress_Slider.sliderValue = 1 - (TotalShoeTime - Global.ShoeTimer) / TotalShoeTime;
				if (Global.ShoeTimer == 0)
				{
					ShoesOff();
				}
			}
			if (Global.MagnetTimer > 0)
			{
				if (Global.MagnetTimer == 1000 * (PlayerPrefs.GetFloat("Magnet") + 1))
				{
					TotalMagnetTime = Global.MagnetTimer;
					MagnetOn();
				}
				Global.MagnetTimer--;
				// All running timers write the same slider. When several are active, the later
				// block (magnet, stars, then owl) sets what is shown.
				Shoe_Progress_Slider.sliderValue = 1 - (TotalMagnetTime - Global.MagnetTimer) / TotalMagnetTime;
				if (Global.MagnetTimer == 0)
				{
					MagnetOff();
				}
			}
			if (Global.Starx2Timer > 0)
			{
				if (Global.Starx2Timer == 500 * (PlayerPrefs.GetFloat("Multi") + 1))
				{
					TotalStarx2Time = Global.Starx2Timer;
					Starx2On();
				}
				Global.Starx2Timer--;
				Shoe_Progress_Slider.sliderValue = 1 - (TotalStarx2Time - Global.Starx2Timer) / TotalStarx2Time;
				if (Global.Starx2Timer == 0)
				{
					Starx2Off();
				}
			}
			if (Global.OwlTimer > 0)
			{
				if (Global.OwlTimer == 500 * (PlayerPrefs.GetFloat("Owl") + 1))
				{
					TotalOwlTime = Global.OwlTimer;
					OwlOn();
				}
				Global.OwlTimer--;
				Shoe_Progress_Slider.sliderValue = 1 - (TotalOwlTime - Global.OwlTimer) / TotalOwlTime;
				if (Global.OwlTimer == 0)
				{
					OwlOff();
				}
			}
			// Adds 0.4 points per frame times the mission number, or 0.8 with the star doubler.
			// Mission 3 therefore gains 1.2 a frame, or 2.4 when doubled.
			if (!Global.Dead)
			{
				if (Global.Starx2Timer > 0)
				{
					Global.TempScore += 0.8f * PlayerPrefs.GetInt("currentMission", 1);
				}
				else
				{
					Global.TempScore += 0.4f * PlayerPrefs.GetInt("currentMission", 1);
				}
			}
			// Keeps the fractional total in TempScore and shows its whole part. Truncating it
			// separately avoids losing the fractions between frames.
			Global.Score = (int)Global.TempScore;
			// PNTO goals compare against this run's score.
			if (Global.M_Type[1] == "PNTO" && PlayerPrefs.GetInt("Mission_Part1") == 0 && Global.Score >= Global.M_Amount[1])
			{
				((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(1));
			}
			if (Global.M_Type[2] == "PNTO" && PlayerPrefs.GetInt("Mission_Part2") == 0 && Global.Score >= Global.M_Amount[2])
			{
				((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(2));
			}
			if (Global.M_Type[3] == "PNTO" && PlayerPrefs.GetInt("Mission_Part3") == 0 && Global.Score >= Global.M_Amount[3])
			{
				((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(3));
			}
			// Zero-pads the score to six digits: 42 becomes "000042", and 123456 is shown
			// unchanged.
			if (Global.Score < 10)
			{
				Game_Score.text = RuntimeServices.op_Addition("00000", Global.Score.ToString());
			}
			if (Global.Score < 100 && Global.Score > 9)
			{
				Game_Score.text = RuntimeServices.op_Addition("0000", Global.Score.ToString());
			}
			if (Global.Score < 1000 && Global.Score > 99)
			{
				Game_Score.text = RuntimeServices.op_Addition("000", Global.Score.ToString());
			}
			if (Global.Score < 10000 && Global.Score > 999)
			{
				Game_Score.text = RuntimeServices.op_Addition("00", Global.Score.ToString());
			}
			if (Global.Score < 100000 && Global.Score > 9999)
			{
				Game_Score.text = RuntimeServices.op_Addition("0", Global.Score.ToString());
			}
			if (Global.Score > 99999)
			{
				Game_Score.text = RuntimeServices.op_Addition(string.Empty, Global.Score.ToString());
			}
			// The bear jumps 15 frames after the rabbit, with upward speed 8, the rabbit's speed
			// without shoes.
			if (BearWait > 0)
			{
				BearWait--;
				if (BearWait == 0)
				{
					BearmoveDirection.y = 8f;
				}
			}
			// The bear is moved by its controller only while chasing. When the 500-frame chase
			// ends, it tweens back to z -85 over 2 seconds.
			if (Global.BearFollowTimer > 0)
			{
				BearController.Move(BearmoveDirection * Time.deltaTime);
				Global.BearFollowTimer--;
				if (Global.BearFollowTimer == 0)
				{
					LeanTween.move(Bear, new Vector3(Bear.transform.position.x, Bear.transform.position.y, -85f), 2f);
				}
			}
			if (!Global.OnOwl)
			{
				// Gravity builds downward speed on both characters, but only the rabbit is moved
				// here. The bear's speed is used in the chase block above.
				moveDirection.y -= gravity * Time.deltaTime;
				moveDirection.z += 1E-08f;
				BearmoveDirection.y -= gravity * Time.deltaTime;
				RabbitController.Move(moveDirection * Time.deltaTime);
			}
			camPosition = MainCam.transform.position;
			// The camera keeps its x and z and follows the rabbit's height 3 units above it.
			camPosition.y = Rabbit.transform.position.y + 3f;
			MainCam.transform.position = camPosition;
			if (!Global.Jumping && !Global.Sliding && !playfootstep && !Global.OnOwl)
			{
				StartCoroutine_Auto(playFootSteps());
			}
			// Falling below local height 5 is fatal. The rabbit is snapped back to
			// Global.RabbitHeight before the death coroutine on the rabbit component starts.
			if (!(Rabbit.transform.localPosition.y >= 5f))
			{
				Vector3 localPosition = Rabbit.transform.localPosition;
				localPosition.y = Global.RabbitHeight;
				Rabbit.transform.localPosition = localPosition;
				((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Died(1));
			}
			// Entry below 10 and exit above 12 leave a gap, so heights between them do not switch
			// the background and sky every frame.
			if (!(Rabbit.transform.localPosition.y >= 10f) && !Global.inTheTunnel)
			{
				Debug.Log("In the tunnel NOW!");
				Global.inTheTunnel = true;
				background3.SetActiveRecursively(false);
				((Camera)MainCam.GetComponent(typeof(Camera))).clearFlags = CameraClearFlags.SolidColor;
			}
			if (!(Rabbit.transform.localPosition.y <= 12f) && Global.inTheTunnel)
			{
				Debug.Log("Out of the tunnel NOW!");
				Global.inTheTunnel = false;
				background3.SetActiveRecursively(true);
				((Camera)MainCam.GetComponent(typeof(Camera))).clearFlags = CameraClearFlags.Skybox;
			}
			// A jump ends on the first grounded frame, and both characters return to their looping
			// run animations.
			if (Global.Jumping && RabbitController.isGrounded)
			{
				Global.Sliding = false;
				Global.Jumping = false;
				Rabbit.animation.CrossFade("run_01");
				Rabbit.animation.wrapMode = WrapMode.Loop;
				Bear.animation.CrossFade("run_03");
				Bear.animation.wrapMode = WrapMode.Loop;
			}
			// A slide plays death_01 from 0.4 at speed 0.6 and ends once the clip time passes 0.7.
			// That is 0.3 clip seconds, or about 0.5 real seconds.
			if (Global.Sliding && !(Rabbit.animation["death_01"].time <= 0.7f))
			{
				Global.Sliding = false;
				Rabbit.animation.CrossFade("run_01");
				Rabbit.animation.wrapMode = WrapMode.Loop;
				Bear.animation.CrossFade("run_03");
				Bear.animation.wrapMode = WrapMode.Loop;
			}
			// A bounce undoes the last lane change: after a left swipe it moves right, and
			// otherwise left. A shield absorbs the hit by clearing nearby obstacles, a hit while
			// the bear is already chasing and the owl is off kills the rabbit, and any other hit
			// starts a chase.
			if (Global.Bounce)
			{
				if (SwipedDir == 1)
				{
					MoveRight();
				}
				else
				{
					MoveLeft();
				}
				Global.Bounce = false;
				if (Global.Shield)
				{
					ShieldOff();
					StartCoroutine_Auto(removeSurroundingObjects(100));
				}
				else if (Global.BearFollowTimer > 0 && !Global.OnOwl)
				{
					((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Died(1));
				}
				else
				{
					Call_Rabbit();
				}
			}
			if (Global.OnOwl)
			{
				Rabbit.animation.Play("sitting");
				fill_sky_with_carrots();
			}
			if (Global.OnOwl && !playflyingowl)
			{
				StartCoroutine_Auto(playFlyingOwl());
			}
		}
	}

	/// <summary>
	/// Clears obstacles within amount units of the rabbit. Outside tunnels it first lifts the
	/// rabbit to y 16, then plays the shield sound.
	/// </summary>
	public virtual IEnumerator removeSurroundingObjects(int amount)
	{
		if (!Global.inTheTunnel)
		{
			Vector3 position = Rabbit.transform.position;
			position.y = 16f;
			Rabbit.transform.position = position;
		}
		AudioSource.PlayClipAtPoint(shield_sound, MainCam.transform.position);
		int sceneryIndex = 0;
		GameObject[] scenery = GameObject.FindGameObjectsWithTag("Prefab");
		int sceneryCount = scenery.Length;
		while (sceneryIndex < sceneryCount)
		{
			if (!(Vector3.Distance(scenery[sceneryIndex].transform.position, Rabbit.transform.position) >= amount))
			{
				// Tunnel entrance and exit pieces are left in place. Substring needs every nearby
				// Prefab-tagged name to be at least ten characters long.
				if (scenery[sceneryIndex].name.Substring(0, 10) == "prefab9.01" || scenery[sceneryIndex].name.Substring(0, 10) == "prefab9.13" || scenery[sceneryIndex].name.Substring(0, 9) == "prefab8.1")
				{
					Debug.Log("Do not delete entrance and exit of tunnels!!");
				}
				else
				{
					((moveStuff)MainCam.GetComponent(typeof(moveStuff))).PlacePrefab(scenery[sceneryIndex].transform.position, scenery[sceneryIndex]);
					UnityEngine.Object.Destroy(scenery[sceneryIndex]);
				}
			}
			sceneryIndex++;
		}
		int moveIndex = 0;
		// Objects tagged moveObject are simply destroyed, with no replacement.
		GameObject[] moveObjects = GameObject.FindGameObjectsWithTag("moveObject");
		int moveCount = moveObjects.Length;
		while (moveIndex < moveCount)
		{
			if (!(Vector3.Distance(moveObjects[moveIndex].transform.position, Rabbit.transform.position) >= amount))
			{
				UnityEngine.Object.Destroy(moveObjects[moveIndex]);
			}
			moveIndex++;
		}
		// A light burst grows to scale 20 over one second and is destroyed when the coroutine
		// resumes. The shield is then cleared again.
		GameObject LightShine = (GameObject)UnityEngine.Object.Instantiate(Shine_Light, Rabbit.transform.position, Quaternion.identity);
		Hash hash = new Hash();
		hash.Add("ease", LeanTweenType.easeOutExpo);
		LeanTween.scale(LightShine, new Vector3(20f, 20f, 20f), 1f, hash);
		yield return new WaitForSeconds(1f);
		UnityEngine.Object.Destroy(LightShine);
		ShieldOff();
	}

	public virtual IEnumerator BlinkRabbit()
	{
		RabbitRenderer.renderer.enabled = false;
		// Hides the rabbit's renderer for a time based on Global.DeadTimer: the larger DeadTimer,
		// the shorter the wait.
		yield return new WaitForSeconds((200 - Global.DeadTimer) / 20);
		RabbitRenderer.renderer.enabled = true;
	}

	public virtual IEnumerator playFootSteps()
	{
		// The flag stays set for 0.8 seconds, so Update, which checks it every frame, plays at
		// most one footstep clip per 0.8 seconds.
		playfootstep = true;
		AudioSource.PlayClipAtPoint(bunny_running, Rabbit.transform.position);
		yield return new WaitForSeconds(0.8f);
		playfootstep = false;
	}

	public virtual IEnumerator playFlyingOwl()
	{
		// Same gating as the footsteps, repeating the owl sound every half second while flying.
		playflyingowl = true;
		AudioSource.PlayClipAtPoint(owl_flying, MainCam.transform.position);
		yield return new WaitForSeconds(0.5f);
		playflyingowl = false;
	}

	public virtual void Call_Rabbit()
	{
		// Starts a 500-frame chase. The bear tweens into the rabbit's current lane at z -79.2 over
		// 0.9 seconds.
		Global.BearFollowTimer = 500;
		LeanTween.move(Bear, new Vector3(RabbitPos[Global.CurrentRabbitPos], Bear.transform.position.y, -79.2f), 0.9f);
	}

	public virtual void On_SwipeStart(Gesture gesture)
	{
	}

	public virtual void On_Swipe(Gesture gesture)
	{
	}

	/// <summary>
	/// A double tap during play raises a shield; ShieldOn repeats its own guards.
	/// </summary>
	public virtual void On_DoubleTap(Gesture gesture)
	{
		if (Global.GameMode == Global.PLAYING)
		{
			ShieldOn();
		}
	}

	public virtual void On_SwipeEnd(Gesture gesture)
	{
		// Swipes are ignored while paused, outside play, while frozen, or while the camera is
		// being waited on.
		if (!Global.Pauze && Global.GameMode == Global.PLAYING && !Global.Frozen && !Global.WaitForCam)
		{
			// The swipe direction is matched by its enum name. A second up swipe is ignored until
			// the current jump has landed.
			if (gesture.swipe.ToString() == "Left")
			{
				MoveLeft();
			}
			if (gesture.swipe.ToString() == "Right")
			{
				MoveRight();
			}
			if (gesture.swipe.ToString() == "Up" && !Global.Jumping)
			{
				Jump();
			}
			if (gesture.swipe.ToString() == "Down" && !Global.Sliding)
			{
				AudioSource.PlayClipAtPoint(bunny_slide_down, Rabbit.transform.position);
				Global.Slides++;
				// Counts the slide both in the saved total (SLDA missions) and for this run (SLDO
				// missions).
				PlayerPrefs.SetInt("Slides", PlayerPrefs.GetInt("Slides", 0) + 1);
				if (Global.M_Type[1] == "SLDA" && PlayerPrefs.GetInt("Mission_Part1") == 0 && PlayerPrefs.GetInt("Slides") >= Global.M_Amount[1])
				{
					((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(1));
				}
				if (Global.M_Type[2] == "SLDA" && PlayerPrefs.GetInt("Mission_Part2") == 0 && PlayerPrefs.GetInt("Slides") >= Global.M_Amount[2])
				{
					((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(2));
				}
				if (Global.M_Type[3] == "SLDA" && PlayerPrefs.GetInt("Mission_Part3") == 0 && PlayerPrefs.GetInt("Slides") >= Global.M_Amount[3])
				{
					((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(3));
				}
				if (Global.M_Type[1] == "SLDO" && PlayerPrefs.GetInt("Mission_Part1") == 0 && Global.Slides >= Global.M_Amount[1])
				{
					((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(1));
				}
				if (Global.M_Type[2] == "SLDO" && PlayerPrefs.GetInt("Mission_Part2") == 0 && Global.Slides >= Global.M_Amount[2])
				{
					((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(2));
				}
				if (Global.M_Type[3] == "SLDO" && PlayerPrefs.GetInt("Mission_Part3") == 0 && Global.Slides >= Global.M_Amount[3])
				{
					((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(3));
				}
				// The slide reuses death_01, starting at 0.4 seconds and played at 0.6 speed once.
				// Update ends the slide when the clip passes 0.7.
				Global.Sliding = true;
				Rabbit.animation["death_01"].speed = 0.6f;
				Rabbit.animation["death_01"].time = 0.4f;
				Rabbit.animation.CrossFade("death_01");
				Rabbit.animation.wrapMode = WrapMode.Once;
				Bear.animation["death_01"].speed = 0.6f;
				Bear.animation["death_01"].time = 0.4f;
				Bear.animation.CrossFade("death_01");
				Bear.animation.wrapMode = WrapMode.Once;
				// Sliding while on the owl ends the flight at once.
				if (Global.OnOwl)
				{
					OwlOff();
				}
			}
		}
	}

	public virtual void Jump()
	{
		AudioSource.PlayClipAtPoint(bunny_jump, Rabbit.transform.position);
		Global.Jumping = true;
		// Upward speed is 8, or 11.5 while the shoe timer runs. Update's gravity of 15 per second
		// then pulls it back down.
		startHeight = Rabbit.transform.position.y;
		if (Global.ShoeTimer == 0)
		{
			moveDirection.y = 8f;
		}
		else
		{
			moveDirection.y = 11.5f;
		}
		// Saved total jumps feed JMPA missions; Global.Jumps counts this run for JMPO.
		PlayerPrefs.SetInt("totaljumps", PlayerPrefs.GetInt("totaljumps", 0) + 1);
		Global.Jumps++;
		if (Global.M_Type[1] == "JMPA" && PlayerPrefs.GetInt("Mission_Part1") == 0 && PlayerPrefs.GetInt("totaljumps") >= Global.M_Amount[1])
		{
			((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(1));
		}
		if (Global.M_Type[2] == "JMPA" && PlayerPrefs.GetInt("Mission_Part2") == 0 && PlayerPrefs.GetInt("totaljumps") >= Global.M_Amount[2])
		{
			((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(2));
		}
		if (Global.M_Type[3] == "JMPA" && PlayerPrefs.GetInt("Mission_Part3") == 0 && PlayerPrefs.GetInt("totaljumps") >= Global.M_Amount[3])
		{
			((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(3));
		}
		if (Global.M_Type[1] == "JMPO" && PlayerPrefs.GetInt("Mission_Part1") == 0 && Global.Jumps >= Global.M_Amount[1])
		{
			((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(1));
		}
		if (Global.M_Type[2] == "JMPO" && PlayerPrefs.GetInt("Mission_Part2") == 0 && Global.Jumps >= Global.M_Amount[2])
		{
			((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(2));
		}
		if (Global.M_Type[3] == "JMPO" && PlayerPrefs.GetInt("Mission_Part3") == 0 && Global.Jumps >= Global.M_Amount[3])
		{
			((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(3));
		}
		Rabbit.animation.CrossFade("run_jump");
		Rabbit.animation.wrapMode = WrapMode.Loop;
		Bear.animation.CrossFade("run_jump");
		Bear.animation.wrapMode = WrapMode.Loop;
		// The bear repeats the jump 15 frames later; see the BearWait countdown in Update.
		BearWait = 15;
	}

	public virtual void MoveLeft()
	{
		AudioSource.PlayClipAtPoint(bunny_going_left, Rabbit.transform.position);
		SwipedDir = 1;
		Vector3 position = Rabbit.transform.position;
		// The lane index drops by one and stays at 0. A left swipe in lane 0 keeps the rabbit
		// where it is, but the sound still plays and SwipedDir is still set.
		Global.CurrentRabbitPos--;
		if (Global.CurrentRabbitPos < 0)
		{
			Global.CurrentRabbitPos = 0;
		}
		position.x = RabbitPos[Global.CurrentRabbitPos];
		LeanTween.move(Rabbit, position, tweenSpeed);
		BearVector3 = Bear.transform.position;
		Hash hash = new Hash();
		hash.Add("ease", LeanTweenType.easeOutExpo);
		// The bear takes the same lane over three times tweenSpeed with an ease-out, keeping its
		// own height and depth.
		LeanTween.move(Bear, new Vector3(position.x, BearVector3.y, BearVector3.z), tweenSpeed * 3f, hash);
		Vector3 position2 = MainCam.transform.position;
		// The camera moves to the rabbit's lane x over the same time as the rabbit.
		position2.x = RabbitPos[Global.CurrentRabbitPos];
		LeanTween.move(MainCam, position2, tweenSpeed);
	}

	public virtual void MoveRight()
	{
		AudioSource.PlayClipAtPoint(bunny_going_right, Rabbit.transform.position);
		SwipedDir = 2;
		Vector3 position = Rabbit.transform.position;
		// The lane index rises by one and stays at 2, the last lane in RabbitPos.
		Global.CurrentRabbitPos++;
		if (Global.CurrentRabbitPos > 2)
		{
			Global.CurrentRabbitPos = 2;
		}
		position.x = RabbitPos[Global.CurrentRabbitPos];
		LeanTween.move(Rabbit, position, tweenSpeed);
		BearVector3 = Bear.transform.position;
		Hash hash = new Hash();
		hash.Add("ease", LeanTweenType.easeOutExpo);
		LeanTween.move(Bear, new Vector3(position.x, BearVector3.y, BearVector3.z), tweenSpeed * 3f, hash);
		Vector3 position2 = MainCam.transform.position;
		position2.x = RabbitPos[Global.CurrentRabbitPos];
		LeanTween.move(MainCam, position2, tweenSpeed);
	}
}
