/*
 * Runs the home screen's menus and shop. Start finds the panels, labels, sliders, buttons and
 * costume pieces by scene name, fills the labels from PlayerPrefs and hides the side panels, then
 * after a short wait applies the saved bunny. Each panel button closes whichever panel is open,
 * then toggles its own Global flag (Bunny, Friends, Shop, Options, Leaderboard or Missons).
 * Purchases check the stored carrot balance, spend through UseCarrots (which also advances SPNA
 * spend missions) and refresh the labels; a shortfall opens the store tab and shows a
 * notification. The handlers depend on the references Start caches, so Start must run before they
 * do.
 */
using System;
using System.Collections;
using Boo;
using Boo.Lang;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

#pragma warning disable 168
#pragma warning disable 109

[Serializable]
public partial class Home_Panel_Buttons : MonoBehaviour
{
	public Mesh mesh1;

	public Mesh mesh2;

	public Mesh mesh3;

	public Material mat1;

	public Material mat2;

	public Material mat3;

	public Material mat4;

	public Material mat5;

	public Material mat6;

	public Material mat7;

	public Material mat8;

	private GameObject Missions_Panel;

	private GameObject Game_End;

	private GameObject Shop_Panel;

	private GameObject Friends_Panel;

	private GameObject Leaderboard_Panel;

	private GameObject Bunny_Panel;

	private GameObject Home_Panel;

	private GameObject Button_Screen;

	private GameObject Drag_Panel_Boosts;

	private GameObject Drag_Panel_Store;

	private GameObject Options_Panel;

	private GameObject Notification_Object;

	private GameObject Notification_Object_Long;

	/// <summary>
	/// Shop tab labels: the active tab is tinted green and the other one yellow.
	/// </summary>
	private UILabel Boost_Button_Sprite;

	private UILabel Store_Button_Sprite;

	private UILabel Shop_Label_Hearts;

	private UILabel End_Label_Hearts;

	private UILabel Shop_Label_Carrots;

	private UILabel Char_Label_Carrots;

	private UILabel End_Label_Carrots;

	private UILabel Shop_Label_Shields;

	private UILabel Shield_Counter;

	private UILabel Shop_Label_Owls;

	private UILabel Owl_Counter;

	/// <summary>
	/// Each boost has a slider showing level/6, a price label and a buy button that is disabled
	/// once the level reaches 6.
	/// </summary>
	private UISlider SneakerSlider;

	private UILabel SneakerPrice;

	private UILabel Label_Character_Price;

	private UILabel Character_Label_Line_1;

	private UILabel Character_Label_Line_2;

	private UILabel Notification_Label1;

	private UILabel Notification_Label2;

	private UILabel Notification_Label1_Long;

	private UILabel Notification_Label2_Long;

	private UIButton SneakerButton;

	private UISlider MagnetSlider;

	private UILabel MagnetPrice;

	private UIButton MagnetButton;

	private UISlider MultiSlider;

	private UILabel MultiPrice;

	private UIButton MultiButton;

	private UISlider OwlSlider;

	private UILabel OwlPrice;

	private UIButton OwlButton;

	private GameObject MainCam;

	private GameObject Rabbit;

	private GameObject RabbitMesh;

	private GameObject army_cap;

	private GameObject indyhat;

	private GameObject bow_for_pink_bunny;

	private GameObject skirt_for_pink_bunny;

	private GameObject ninja_hat_hollow;

	private GameObject pumpkin;

	private GameObject santa_hat;

	private GameObject red_skirt;

	private GameObject girl2_hair;

	/// <summary>
	/// Set to green at the start of Buy_Character, and to blue-violet when the shown bunny ends up
	/// selected.
	/// </summary>
	private UISprite Background_Price_Slot;

	private UISprite Carrot_Bunny_Panel;

	private UISprite Pumpkin_Bunny_Panel;

	private UISprite SantaHat_Bunny_Panel;

	private GameObject Special_Bunny_Halloween;

	private GameObject Special_Bunny_Santa;

	private GameObject Chest;

	private UISprite Pumpkin_Small;

	private UISprite SantaHat_Small;

	private UICheckbox Checkbox_Sound;

	private UICheckbox Checkbox_Music;

	private UICheckbox Checkbox_Tutorial;

	private rabbit RabbitScript;

	private UILabel MissionPart1Price;

	private UILabel MissionPart2Price;

	private UILabel MissionPart3Price;

	private UIButton coinsx2_buy_button;

	private GameObject Tap_to_Play;

	private UIGrid Drag_Panel_Store_Grid;

	/// <summary>
	/// The save_me component on Save_Me_Panel. Shop_Button_Close starts its Save_Me coroutine once
	/// stored hearts cover Global.NeedMoreHearts.
	/// </summary>
	private save_me SM;

	private GameObject Game_Panel;

	/// <summary>
	/// Carrot cost for each boost level, indexed by the current level 0 through 5. It must have
	/// entries through index 5, because a level of 6 shows MAX! instead of reading the array.
	/// </summary>
	public int[] BoostPrice;

	/// <summary>
	/// Unity can run Start as a coroutine. It caches references, syncs the UI with PlayerPrefs and
	/// hides the side panels, then waits 0.1 s before applying the saved bunny and caching Chest,
	/// RabbitScript and SM. Because of that wait, any handler that runs during the first 0.1 s
	/// still sees those three as null.
	/// </summary>
	public virtual IEnumerator Start()
	{
		// Marks the first bunny as owned on every launch, so Buy_Character treats INDY as owned.
		UnityEngine.PlayerPrefs.SetInt("Char1", 1);
		Game_Panel = GameObject.Find("Game_Panel");
		// GameObject.Find only returns active objects, so all these lookups run before the panels
		// are hidden further down. If a name is missing, Find returns null and the GetComponent
		// call on it throws.
		Drag_Panel_Store_Grid = (UIGrid)GameObject.Find("Drag_Panel_Store_Grid").GetComponent(typeof(UIGrid));
		Background_Price_Slot = (UISprite)GameObject.Find("Background_Price_Slot").GetComponent(typeof(UISprite));
		Carrot_Bunny_Panel = (UISprite)GameObject.Find("Carrot_Bunny_Panel").GetComponent(typeof(UISprite));
		SantaHat_Bunny_Panel = (UISprite)GameObject.Find("SantaHat_Bunny_Panel").GetComponent(typeof(UISprite));
		Pumpkin_Bunny_Panel = (UISprite)GameObject.Find("Pumpkin_Bunny_Panel").GetComponent(typeof(UISprite));
		Pumpkin_Small = (UISprite)GameObject.Find("Pumpkin_Small").GetComponent(typeof(UISprite));
		SantaHat_Small = (UISprite)GameObject.Find("SantaHat_Small").GetComponent(typeof(UISprite));
		Special_Bunny_Halloween = GameObject.Find("Special_Bunny_Halloween");
		Special_Bunny_Santa = GameObject.Find("Special_Bunny_Santa");
		Missions_Panel = GameObject.Find("Missions_Panel");
		Options_Panel = GameObject.Find("Options_Panel");
		Home_Panel = GameObject.Find("Home_Panel");
		Button_Screen = GameObject.Find("Button_Screen");
		Tap_to_Play = GameObject.Find("Tap_to_Play");
		Shop_Panel = GameObject.Find("Shop_Panel");
		Friends_Panel = GameObject.Find("Friends_Panel");
		Bunny_Panel = GameObject.Find("Bunny_Panel");
		Leaderboard_Panel = GameObject.Find("Leaderboard_Panel");
		Game_End = GameObject.Find("Game_End");
		Drag_Panel_Boosts = GameObject.Find("Drag_Panel_Boosts");
		Drag_Panel_Store = GameObject.Find("Drag_Panel_Store");
		Boost_Button_Sprite = (UILabel)GameObject.Find("Boosts_Button").GetComponent(typeof(UILabel));
		Store_Button_Sprite = (UILabel)GameObject.Find("Stores_Button").GetComponent(typeof(UILabel));
		Shop_Label_Hearts = (UILabel)GameObject.Find("Shop_Label_Hearts").GetComponent(typeof(UILabel));
		End_Label_Hearts = (UILabel)GameObject.Find("End_Label_Hearts").GetComponent(typeof(UILabel));
		Shop_Label_Carrots = (UILabel)GameObject.Find("Shop_Label_Carrots").GetComponent(typeof(UILabel));
		Char_Label_Carrots = (UILabel)GameObject.Find("Char_Label_Carrots").GetComponent(typeof(UILabel));
		End_Label_Carrots = (UILabel)GameObject.Find("End_Label_Carrots").GetComponent(typeof(UILabel));
		Shop_Label_Shields = (UILabel)GameObject.Find("Shop_Label_Shields").GetComponent(typeof(UILabel));
		Shield_Counter = (UILabel)GameObject.Find("Shield_Counter").GetComponent(typeof(UILabel));
		Shop_Label_Owls = (UILabel)GameObject.Find("Shop_Label_Owls").GetComponent(typeof(UILabel));
		Owl_Counter = (UILabel)GameObject.Find("Owl_Counter").GetComponent(typeof(UILabel));
		// When nothing is stored, hearts default to 5 and carrots to 0; Shop_Button uses the same
		// defaults when it refreshes these labels.
		Shop_Label_Hearts.text = UnityEngine.PlayerPrefs.GetInt("Hearts", 5).ToString();
		End_Label_Hearts.text = UnityEngine.PlayerPrefs.GetInt("Hearts", 5).ToString();
		Shop_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots", 0).ToString();
		Char_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots", 0).ToString();
		End_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots", 0).ToString();
		MissionPart1Price = (UILabel)GameObject.Find("MissionPart1Price").GetComponent(typeof(UILabel));
		MissionPart2Price = (UILabel)GameObject.Find("MissionPart2Price").GetComponent(typeof(UILabel));
		MissionPart3Price = (UILabel)GameObject.Find("MissionPart3Price").GetComponent(typeof(UILabel));
		// The skip price grows with the mission number: mission 1 costs 1600 and mission 4 costs
		// 1900. All three parts share one price.
		MissionPart1Price.text = (UnityEngine.PlayerPrefs.GetInt("currentMission", 1) * 100 + 1500).ToString();
		MissionPart2Price.text = (UnityEngine.PlayerPrefs.GetInt("currentMission", 1) * 100 + 1500).ToString();
		MissionPart3Price.text = (UnityEngine.PlayerPrefs.GetInt("currentMission", 1) * 100 + 1500).ToString();
		Label_Character_Price = (UILabel)GameObject.Find("Label_Character_Price").GetComponent(typeof(UILabel));
		// Starts with the first bunny's name and the SELECTED state. Buy_Character reads
		// Character_Label_Line_1 to tell which bunny is shown.
		Label_Character_Price.text = "SELECTED";
		Character_Label_Line_1 = (UILabel)GameObject.Find("Character_Label_Line_1").GetComponent(typeof(UILabel));
		Character_Label_Line_1.text = "INDY";
		Character_Label_Line_2 = (UILabel)GameObject.Find("Character_Label_Line_2").GetComponent(typeof(UILabel));
		Character_Label_Line_2.text = "BUNNY";
		SneakerSlider = (UISlider)GameObject.Find("SneakerSlider").GetComponent(typeof(UISlider));
		SneakerPrice = (UILabel)GameObject.Find("SneakerPrice").GetComponent(typeof(UILabel));
		SneakerButton = (UIButton)GameObject.Find("SneakerButton").GetComponent(typeof(UIButton));
		// Boost levels are stored as floats that count purchases from 0 to 6. The slider shows
		// level/6, so level 3 gives 0.5. The slider is written only for a nonzero level; at level
		// 0 it keeps its scene value.
		if (UnityEngine.PlayerPrefs.GetFloat("Sneakers", 0) != 0)
		{
			SneakerSlider.sliderValue = UnityEngine.PlayerPrefs.GetFloat("Sneakers") / 6;
		}
		// Below level 6 the label shows the price of the next purchase, so level 2 shows
		// BoostPrice[2]. At 6 or above it reads MAX! and the button is disabled.
		if (!(UnityEngine.PlayerPrefs.GetFloat("Sneakers") >= 6))
		{
			SneakerPrice.text = BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Sneakers")].ToString();
		}
		else
		{
			SneakerPrice.text = "MAX!";
			SneakerButton.isEnabled = false;
		}
		MagnetSlider = (UISlider)GameObject.Find("MagnetSlider").GetComponent(typeof(UISlider));
		MagnetPrice = (UILabel)GameObject.Find("MagnetPrice").GetComponent(typeof(UILabel));
		MagnetButton = (UIButton)GameObject.Find("MagnetButton").GetComponent(typeof(UIButton));
		if (UnityEngine.PlayerPrefs.GetFloat("Magnet", 0) != 0)
		{
			MagnetSlider.sliderValue = UnityEngine.PlayerPrefs.GetFloat("Magnet") / 6;
		}
		if (!(UnityEngine.PlayerPrefs.GetFloat("Magnet") >= 6))
		{
			MagnetPrice.text = BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Magnet")].ToString();
		}
		else
		{
			MagnetPrice.text = "MAX!";
			MagnetButton.isEnabled = false;
		}
		MultiSlider = (UISlider)GameObject.Find("MultiSlider").GetComponent(typeof(UISlider));
		MultiPrice = (UILabel)GameObject.Find("MultiPrice").GetComponent(typeof(UILabel));
		MultiButton = (UIButton)GameObject.Find("MultiButton").GetComponent(typeof(UIButton));
		if (UnityEngine.PlayerPrefs.GetFloat("Multi", 0) != 0)
		{
			MultiSlider.sliderValue = UnityEngine.PlayerPrefs.GetFloat("Multi") / 6;
		}
		if (!(UnityEngine.PlayerPrefs.GetFloat("Multi") >= 6))
		{
			MultiPrice.text = BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Multi")].ToString();
		}
		else
		{
			MultiPrice.text = "MAX!";
			MultiButton.isEnabled = false;
		}
		// The magnet, multi and owl boosts use the same level-to-slider and price logic as
		// Sneakers.
		OwlSlider = (UISlider)GameObject.Find("OwlSlider").GetComponent(typeof(UISlider));
		OwlPrice = (UILabel)GameObject.Find("OwlPrice").GetComponent(typeof(UILabel));
		OwlButton = (UIButton)GameObject.Find("OwlButton").GetComponent(typeof(UIButton));
		if (UnityEngine.PlayerPrefs.GetFloat("Owl", 0) != 0)
		{
			OwlSlider.sliderValue = UnityEngine.PlayerPrefs.GetFloat("Owl") / 6;
		}
		if (!(UnityEngine.PlayerPrefs.GetFloat("Owl") >= 6))
		{
			OwlPrice.text = BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Owl")].ToString();
		}
		else
		{
			OwlPrice.text = "MAX!";
			OwlButton.isEnabled = false;
		}
		Checkbox_Sound = (UICheckbox)GameObject.Find("Checkbox_Sound").GetComponent(typeof(UICheckbox));
		Checkbox_Music = (UICheckbox)GameObject.Find("Checkbox_Music").GetComponent(typeof(UICheckbox));
		Checkbox_Tutorial = (UICheckbox)GameObject.Find("Checkbox_Tutorial").GetComponent(typeof(UICheckbox));
		// Music, sound and tutorial default to 1 (on) when unset; any other stored value leaves
		// the box unchecked.
		if (UnityEngine.PlayerPrefs.GetInt("Music", 1) == 1)
		{
			Checkbox_Music.isChecked = true;
		}
		else
		{
			Checkbox_Music.isChecked = false;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Sound", 1) == 1)
		{
			Checkbox_Sound.isChecked = true;
		}
		else
		{
			Checkbox_Sound.isChecked = false;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Tutorial", 1) == 1)
		{
			Checkbox_Tutorial.isChecked = true;
		}
		else
		{
			Checkbox_Tutorial.isChecked = false;
		}
		MainCam = GameObject.Find("Main Camera");
		coinsx2_buy_button = (UIButton)GameObject.Find("coinsx2_buy_button").GetComponent(typeof(UIButton));
		// The coinsx2 flag is 1 once bought, and the buy button is disabled in that case.
		if (UnityEngine.PlayerPrefs.GetInt("coinsx2", 0) == 1)
		{
			coinsx2_buy_button.isEnabled = false;
		}
		else
		{
			coinsx2_buy_button.isEnabled = true;
		}
		MusicOnOff();
		SoundOnOff();
		// Panels are hidden only after all the child lookups above, because Find cannot reach
		// objects under an inactive parent.
		Missions_Panel.SetActiveRecursively(false);
		Shop_Panel.SetActiveRecursively(false);
		Friends_Panel.SetActiveRecursively(false);
		Bunny_Panel.SetActiveRecursively(false);
		Options_Panel.SetActiveRecursively(false);
		Leaderboard_Panel.SetActiveRecursively(false);
		// Shields default to 5 and owls to 1 when unset, matching AddShields and AddOwls.
		Shop_Label_Shields.text = UnityEngine.PlayerPrefs.GetInt("shield", 5).ToString();
		Shield_Counter.text = UnityEngine.PlayerPrefs.GetInt("shield", 5).ToString();
		Shop_Label_Owls.text = UnityEngine.PlayerPrefs.GetInt("owls", 1).ToString();
		Owl_Counter.text = UnityEngine.PlayerPrefs.GetInt("owls", 1).ToString();
		Rabbit = GameObject.Find("Rabbit");
		RabbitMesh = GameObject.Find("rabbit01");
		// Each costume piece is found while it is still active and then hidden, leaving only the
		// indy hat visible.
		indyhat = GameObject.Find("indyhat2");
		indyhat.SetActiveRecursively(true);
		army_cap = GameObject.Find("army_cap");
		army_cap.SetActiveRecursively(false);
		bow_for_pink_bunny = GameObject.Find("bow_for_pink_bunny");
		bow_for_pink_bunny.SetActiveRecursively(false);
		skirt_for_pink_bunny = GameObject.Find("skirt_for_pink_bunny");
		skirt_for_pink_bunny.SetActiveRecursively(false);
		ninja_hat_hollow = GameObject.Find("ninja_hat_hollow");
		ninja_hat_hollow.SetActiveRecursively(false);
		santa_hat = GameObject.Find("santa_hat");
		santa_hat.SetActiveRecursively(false);
		pumpkin = GameObject.Find("pumpkin");
		pumpkin.SetActiveRecursively(false);
		red_skirt = GameObject.Find("red_skirt");
		red_skirt.SetActiveRecursively(false);
		girl2_hair = GameObject.Find("girl2_hair");
		girl2_hair.SetActiveRecursively(false);
		// These banner objects and labels are used by Notification, NotificationL and
		// Notification_Long.
		Notification_Object = GameObject.Find("Notification_Object");
		Notification_Label1 = (UILabel)GameObject.Find("Notification_Label1").GetComponent(typeof(UILabel));
		Notification_Label2 = (UILabel)GameObject.Find("Notification_Label2").GetComponent(typeof(UILabel));
		Notification_Object_Long = GameObject.Find("Notification_Object_Long");
		Notification_Label1_Long = (UILabel)GameObject.Find("Notification_Label1_Long").GetComponent(typeof(UILabel));
		Notification_Label2_Long = (UILabel)GameObject.Find("Notification_Label2_Long").GetComponent(typeof(UILabel));
		yield return new UnityEngine.WaitForSeconds(0.1f);
		Special_Bunny_Halloween.SetActiveRecursively(false);
		Special_Bunny_Santa.SetActiveRecursively(false);
		// CurrentBunny defaults to 1. A stored value outside 1 to 8 matches no branch and leaves
		// the costume state set above.
		if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 1)
		{
			Clicked_Char1();
		}
		if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 2)
		{
			Clicked_Char2();
		}
		if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 3)
		{
			Clicked_Char3();
		}
		if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 4)
		{
			Clicked_Char4();
		}
		if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 5)
		{
			Clicked_Char5();
		}
		if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 6)
		{
			Clicked_Char6();
		}
		if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 7)
		{
			Clicked_Char7();
		}
		if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 8)
		{
			Clicked_Char8();
		}
		Chest = GameObject.Find("chest");
		RabbitScript = (rabbit)Rabbit.GetComponent(typeof(rabbit));
		SM = (save_me)GameObject.Find("Save_Me_Panel").GetComponent(typeof(save_me));
	}
	
	/// <summary>
	/// Flips Global.Pauze, showing Missions_Panel while paused and hiding it on resume. It does not
	/// touch Global.Missons. Missions_Button calls this while paused, so pressing it then resumes
	/// the game.
	/// </summary>
	public virtual void PauzeButton()
	{
		Global.Pauze = !Global.Pauze;
		if (Global.Pauze)
		{
			Missions_Panel.SetActiveRecursively(true);
		}
		else
		{
			Missions_Panel.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// Uses the same PlayerPrefs-to-checkbox mapping as Start, so the checkbox can be re-synced
	/// after the stored value changes.
	/// </summary>
	public virtual void Check_Tutorial()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Tutorial", 1) == 1)
		{
			Checkbox_Tutorial.isChecked = true;
		}
		else
		{
			Checkbox_Tutorial.isChecked = false;
		}
	}
	
	/// <summary>
	/// Coroutine that fills both labels, tweens Notification_Object to y 0.85 over 1 s, waits 2 s
	/// from the start of that tween, then tweens it to y 1.2 over 1 s. A second call while one is
	/// running overwrites the labels.
	/// </summary>
	public virtual IEnumerator Notification(string line1, string line2)
	{
		UnityEngine.Debug.Log("Notification:" + line1 + "/" + line2);
		Notification_Label1.text = line1;
		Notification_Label2.text = line2;
		// The moveY overload with a Hashtable passes the easing curve as an option.
		LeanTween.moveY(Notification_Object, 0.85f, 1, new Hashtable() {{"ease", LeanTweenType.easeOutSine}});
		yield return new UnityEngine.WaitForSeconds(2);
		LeanTween.moveY(Notification_Object, 1.2f, 1, new Hashtable() {{"ease", LeanTweenType.easeInQuad}});
	}
	
	/// <summary>
	/// Same as Notification but with a 2.5 s hold. It also uses the short banner
	/// Notification_Object. The shop's shortfall messages use this method.
	/// </summary>
	public virtual IEnumerator NotificationL(string line1, string line2)
	{
		UnityEngine.Debug.Log("Notification:" + line1 + "/" + line2);
		Notification_Label1.text = line1;
		Notification_Label2.text = line2;
		LeanTween.moveY(Notification_Object, 0.85f, 1, new Hashtable() {{"ease", LeanTweenType.easeOutSine}});
		yield return new UnityEngine.WaitForSeconds(2.5f);
		LeanTween.moveY(Notification_Object, 1.2f, 1, new Hashtable() {{"ease", LeanTweenType.easeInQuad}});
	}
	
	/// <summary>
	/// Drives the long banner. With an empty second line, the first label moves to local y 2.5;
	/// otherwise it moves to y 31. After that the tweens and the 2.5 s hold match NotificationL.
	/// </summary>
	public virtual IEnumerator Notification_Long(string line1, string line2)
	{
		UnityEngine.Debug.Log("Notification Long:" + line1 + "/" + line2);
		// Only string.Empty counts here, so a null line2 gets the two-line layout.
		if (line2 == string.Empty)
		{
			Vector3 v = Notification_Label1_Long.transform.localPosition;
			v.y = 2.5f;
			Notification_Label1_Long.transform.localPosition = v;
		}
		else
		{
			Vector3 v = Notification_Label1_Long.transform.localPosition;
			v.y = 31;
			Notification_Label1_Long.transform.localPosition = v;
		}
		Notification_Label1_Long.text = line1;
		Notification_Label2_Long.text = line2;
		LeanTween.moveY(Notification_Object_Long, 0.85f, 1, new Hashtable() {{"ease", LeanTweenType.easeOutSine}});
		yield return new UnityEngine.WaitForSeconds(2.5f);
		LeanTween.moveY(Notification_Object_Long, 1.2f, 1, new Hashtable() {{"ease", LeanTweenType.easeInQuad}});
	}
	
	/// <summary>
	/// Checkbox callback that stores 1 or 0 under Tutorial and copies the same state into
	/// Global.Tutorial, so the saved and live settings agree.
	/// </summary>
	public virtual void TutorialOnOff()
	{
		if (Checkbox_Tutorial.isChecked)
		{
			UnityEngine.PlayerPrefs.SetInt("Tutorial", 1);
			Global.Tutorial = true;
		}
		else
		{
			UnityEngine.PlayerPrefs.SetInt("Tutorial", 0);
			Global.Tutorial = false;
		}
	}
	
	public virtual void Daily_Missions()
	{
		
	}
	
	/// <summary>
	/// Closes any other open panel, then toggles Options. Bunny, Leaderboard and Missions are
	/// closed through their own toggle methods so their extra steps run; Friends and Shop are
	/// hidden and their flags cleared directly. Opening hides Button_Screen and Tap_to_Play, and
	/// closing shows them again.
	/// </summary>
	public virtual void Options_Button()
	{
		if (Global.Bunny)
		{
			Bunny_Button();
		}
		if (Global.Friends)
		{
			Friends_Panel.SetActiveRecursively(false);
			Global.Friends = false;
		}
		if (Global.Shop)
		{
			Shop_Panel.SetActiveRecursively(false);
			Global.Shop = false;
		}
		if (Global.Leaderboard)
		{
			Leaderboard_Button();
		}
		if (Global.Missons)
		{
			Missions_Button();
		}
		Global.Options = !Global.Options;
		if (Global.Options)
		{
			Options_Panel.SetActiveRecursively(true);
			Button_Screen.active = false;
			Tap_to_Play.SetActiveRecursively(false);
		}
		else
		{
			Options_Panel.SetActiveRecursively(false);
			Button_Screen.active = true;
			Tap_to_Play.SetActiveRecursively(true);
		}
	}
	
	public virtual void QuitGame()
	{
		UnityEngine.Application.Quit();
	}
	
	/// <summary>
	/// While paused this only resumes, through PauzeButton, and leaves Global.Missons unchanged.
	/// Otherwise it follows the same close-others-then-toggle pattern as Options_Button.
	/// </summary>
	public virtual void Missions_Button()
	{
		if (!Global.Pauze)
		{
			if (Global.Bunny)
			{
				Bunny_Button();
			}
			if (Global.Friends)
			{
				Friends_Panel.SetActiveRecursively(false);
				Global.Friends = false;
			}
			if (Global.Shop)
			{
				Shop_Panel.SetActiveRecursively(false);
				Global.Shop = false;
			}
			if (Global.Options)
			{
				Options_Panel.SetActiveRecursively(false);
				Global.Options = false;
			}
			if (Global.Leaderboard)
			{
				Leaderboard_Button();
			}
			Global.Missons = !Global.Missons;
			if (Global.Missons)
			{
				Missions_Panel.SetActiveRecursively(true);
				Button_Screen.active = false;
				Tap_to_Play.SetActiveRecursively(false);
			}
			else
			{
				Missions_Panel.SetActiveRecursively(false);
				Button_Screen.active = true;
				Tap_to_Play.SetActiveRecursively(true);
			}
		}
		else
		{
			PauzeButton();
		}
	}
	
	/// <summary>
	/// Same close-others-then-toggle pattern. Pressing it twice returns to the home buttons.
	/// </summary>
	public virtual void Friends_Button()
	{
		if (Global.Bunny)
		{
			Bunny_Button();
		}
		if (Global.Shop)
		{
			Shop_Panel.SetActiveRecursively(false);
			Global.Shop = false;
		}
		if (Global.Missons)
		{
			Missions_Panel.SetActiveRecursively(false);
			Global.Missons = false;
		}
		if (Global.Options)
		{
			Options_Panel.SetActiveRecursively(false);
			Global.Options = false;
		}
		if (Global.Leaderboard)
		{
			Leaderboard_Button();
		}
		Global.Friends = !Global.Friends;
		if (Global.Friends)
		{
			Friends_Panel.SetActiveRecursively(true);
			Button_Screen.active = false;
			Tap_to_Play.SetActiveRecursively(false);
		}
		else
		{
			Friends_Panel.SetActiveRecursively(false);
			Button_Screen.active = true;
			Tap_to_Play.SetActiveRecursively(true);
		}
	}
	
	/// <summary>
	/// Closes Friends directly rather than calling Friends_Button. The other panel buttons call
	/// this method only while Global.Leaderboard is true, so for them the call turns the
	/// leaderboard off.
	/// </summary>
	public virtual void Leaderboard_Button()
	{
		UnityEngine.Debug.Log("LeaderBoard Button Pressed!");
		if (Global.Bunny)
		{
			Bunny_Button();
		}
		if (Global.Shop)
		{
			Shop_Panel.SetActiveRecursively(false);
			Global.Shop = false;
		}
		if (Global.Missons)
		{
			Missions_Panel.SetActiveRecursively(false);
			Global.Missons = false;
		}
		if (Global.Options)
		{
			Options_Panel.SetActiveRecursively(false);
			Global.Options = false;
		}
		if (Global.Friends)
		{
			Friends_Panel.SetActiveRecursively(false);
			Global.Friends = false;
		}
		Global.Leaderboard = !Global.Leaderboard;
		if (Global.Leaderboard)
		{
			Leaderboard_Panel.SetActiveRecursively(true);
			Button_Screen.active = false;
			Tap_to_Play.SetActiveRecursively(false);
		}
		else
		{
			Leaderboard_Panel.SetActiveRecursively(false);
			Button_Screen.active = true;
			Tap_to_Play.SetActiveRecursively(true);
		}
	}
	
	/// <summary>
	/// Close handler that depends on Global.NeedMoreHearts. At 0 it just toggles the shop. If
	/// stored hearts now cover the requirement, it unpauses, closes the shop and starts SM's
	/// Save_Me coroutine. Otherwise it unpauses, closes the shop and calls the rabbit's ShowEnd.
	/// </summary>
	public virtual void Shop_Button_Close()
	{
		if (Global.NeedMoreHearts == 0)
		{
			Shop_Button();
		}
		else if (UnityEngine.PlayerPrefs.GetInt("Hearts") >= Global.NeedMoreHearts)
		{
			Global.Pauze = false;
			Shop_Button();
			SM.StartCoroutine_Auto(SM.Save_Me());
			// Cleared only after Shop_Button has run, so its close branch still sees a nonzero
			// value and keeps Button_Screen hidden. For example, needing 3 hearts with 4 stored
			// takes this branch.
			Global.NeedMoreHearts = 0;
		}
		else
		{
			Global.Pauze = false;
			Shop_Button();
			((rabbit)Rabbit.GetComponent(typeof(rabbit))).ShowEnd();
		}
	}
	
	/// <summary>
	/// Toggles the shop after closing the other panels. Opening shows the store tab and refreshes
	/// the heart and carrot labels. Closing shows the home buttons again unless a dead-state or
	/// heart-requirement case below hides them.
	/// </summary>
	public virtual void Shop_Button()
	{
		UnityEngine.Debug.Log("Shop Button");
		if (Global.Bunny)
		{
			Bunny_Button();
		}
		if (Global.Friends)
		{
			Friends_Panel.SetActiveRecursively(false);
			Global.Friends = false;
		}
		if (Global.Missons)
		{
			Missions_Panel.SetActiveRecursively(false);
			Global.Missons = false;
		}
		if (Global.Options)
		{
			Options_Panel.SetActiveRecursively(false);
			Global.Options = false;
		}
		if (Global.Leaderboard)
		{
			Leaderboard_Button();
		}
		Global.Shop = !Global.Shop;
		if (Global.Shop)
		{
			Shop_Panel.SetActiveRecursively(true);
			Drag_Panel_Store.SetActiveRecursively(true);
			Drag_Panel_Boosts.SetActiveRecursively(false);
			Store_Button_Sprite.color = Color.green;
			Boost_Button_Sprite.color = Color.yellow;
			Button_Screen.active = false;
			Tap_to_Play.SetActiveRecursively(false);
			Shop_Label_Hearts.text = UnityEngine.PlayerPrefs.GetInt("Hearts", 5).ToString();
			End_Label_Hearts.text = UnityEngine.PlayerPrefs.GetInt("Hearts", 5).ToString();
			Shop_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots", 0).ToString();
			Char_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots", 0).ToString();
			End_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots", 0).ToString();
			// Runs only in the DEAD game mode with no heart requirement. The camera is set to
			// depth -1 with skybox clearing, the rabbit is set to y 0 and Game_End is hidden;
			// closing the shop reverses all of this.
			if (Global.GameMode == Global.DEAD && Global.NeedMoreHearts == 0)
			{
				UnityEngine.Debug.Log("DEAD in THE SHOP! OPEN!");
				((Camera)MainCam.GetComponent(typeof(Camera))).depth = -1;
				((Camera)MainCam.GetComponent(typeof(Camera))).clearFlags = CameraClearFlags.Skybox;
				Vector3 v = Rabbit.transform.position;
				v.y = 0;
				Rabbit.transform.position = v;
				if (Global.NeedMoreHearts > 0)
				{
					Store_Button();
				}
				else
				{
					Boosts_Button();
				}
				Game_End.SetActiveRecursively(false);
			}
		}
		else
		{
			Shop_Panel.SetActiveRecursively(false);
			Button_Screen.active = true;
			Tap_to_Play.SetActiveRecursively(true);
			if (Global.GameMode == Global.DEAD && Global.NeedMoreHearts == 0)
			{
				UnityEngine.Debug.Log("DEAD in THE SHOP! CLOSE!");
				// In the dead case, this undoes the Button_Screen activation just above; the
				// camera returns to depth 1 with depth-only clearing, the rabbit to y 15.9, and
				// Game_End reappears.
				Button_Screen.active = false;
				((Camera)MainCam.GetComponent(typeof(Camera))).depth = 1;
				((Camera)MainCam.GetComponent(typeof(Camera))).clearFlags = CameraClearFlags.Depth;
				Vector3 v = Rabbit.transform.position;
				v.y = 15.9f;
				Rabbit.transform.position = v;
				Game_End.SetActiveRecursively(true);
			}
			// While a heart requirement is pending, the home buttons stay hidden after closing;
			// Shop_Button_Close relies on this.
			if (Global.NeedMoreHearts != 0)
			{
				Button_Screen.active = false;
			}
		}
	}
	
	/// <summary>
	/// Toggles the character panel. Opening moves the main camera to (202.5, 19.39, -76.4) with
	/// depth 1 and depth-only clearing, places the rabbit at (199.45, 18.5, -77), plays emotion_02
	/// once and hides the home buttons. Closing restores the home poses, taking the rabbit's height
	/// from Global.RabbitHeight. Both branches then call the Clicked_Char method for the stored
	/// CurrentBunny.
	/// </summary>
	public virtual void Bunny_Button()
	{
		if (Global.Friends)
		{
			Friends_Panel.SetActiveRecursively(false);
			Global.Friends = false;
		}
		if (Global.Missons)
		{
			Missions_Panel.SetActiveRecursively(false);
			Global.Missons = false;
		}
		if (Global.Shop)
		{
			Shop_Panel.SetActiveRecursively(false);
			Global.Shop = false;
		}
		if (Global.Options)
		{
			Options_Panel.SetActiveRecursively(false);
			Global.Options = false;
		}
		if (Global.Leaderboard)
		{
			Leaderboard_Button();
		}
		Global.Bunny = !Global.Bunny;
		if (Global.Bunny)
		{
			Bunny_Panel.SetActiveRecursively(true);
			((Camera)MainCam.GetComponent(typeof(Camera))).depth = 1;
			((Camera)MainCam.GetComponent(typeof(Camera))).clearFlags = CameraClearFlags.Depth;
			// Transform.position returns a struct copy, so each axis is changed on the copy and
			// then written back; changing only v.x without the write would not move the object.
			Vector3 v = MainCam.transform.position;
			v.x = 202.5f;
			MainCam.transform.position = v;
			v = MainCam.transform.position;
			v.y = 19.39f;
			MainCam.transform.position = v;
			v = MainCam.transform.position;
			v.z = -76.4f;
			MainCam.transform.position = v;
			v = Rabbit.transform.position;
			v.x = 199.45f;
			Rabbit.transform.position = v;
			v = Rabbit.transform.position;
			v.y = 18.5f;
			Rabbit.transform.position = v;
			v = Rabbit.transform.position;
			v.z = -77;
			Rabbit.transform.position = v;
			Rabbit.animation.Play("emotion_02");
			Rabbit.animation.wrapMode = WrapMode.Once;
			Button_Screen.active = false;
			Tap_to_Play.SetActiveRecursively(false);
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 1)
			{
				Clicked_Char1();
			}
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 2)
			{
				Clicked_Char2();
			}
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 3)
			{
				Clicked_Char3();
			}
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 4)
			{
				Clicked_Char4();
			}
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 5)
			{
				Clicked_Char5();
			}
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 6)
			{
				Clicked_Char6();
			}
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 7)
			{
				Clicked_Char7();
			}
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 8)
			{
				Clicked_Char8();
			}
		}
		else
		{
			Bunny_Panel.SetActiveRecursively(false);
			((Camera)MainCam.GetComponent(typeof(Camera))).depth = -1;
			((Camera)MainCam.GetComponent(typeof(Camera))).clearFlags = CameraClearFlags.Skybox;
			Vector3 v = MainCam.transform.position;
			v.x = 2.4f;
			MainCam.transform.position = v;
			v = MainCam.transform.position;
			v.y = 18.03138f;
			MainCam.transform.position = v;
			v = MainCam.transform.position;
			v.z = -105.2f;
			MainCam.transform.position = v;
			v = Rabbit.transform.position;
			v.x = -2.2f;
			Rabbit.transform.position = v;
			v = Rabbit.transform.position;
			v.y = Global.RabbitHeight;
			Rabbit.transform.position = v;
			v = Rabbit.transform.position;
			v.z = -105.9f;
			Rabbit.transform.position = v;
			Button_Screen.active = true;
			Tap_to_Play.SetActiveRecursively(true);
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 1)
			{
				Clicked_Char1();
			}
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 2)
			{
				Clicked_Char2();
			}
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 3)
			{
				Clicked_Char3();
			}
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 4)
			{
				Clicked_Char4();
			}
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 5)
			{
				Clicked_Char5();
			}
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 6)
			{
				Clicked_Char6();
			}
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 7)
			{
				Clicked_Char7();
			}
			if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny", 1) == 8)
			{
				Clicked_Char8();
			}
		}
	}
	
	/// <summary>
	/// Recomputes the three skip prices with the formula from Start; mission 5 gives 2000. Call it
	/// after currentMission changes.
	/// </summary>
	public virtual void Update_Mission_Skip_Price()
	{
		MissionPart1Price.text = (UnityEngine.PlayerPrefs.GetInt("currentMission", 1) * 100 + 1500).ToString();
		MissionPart2Price.text = (UnityEngine.PlayerPrefs.GetInt("currentMission", 1) * 100 + 1500).ToString();
		MissionPart3Price.text = (UnityEngine.PlayerPrefs.GetInt("currentMission", 1) * 100 + 1500).ToString();
	}
	
	/// <summary>
	/// Takes the skip price by parsing the label text back, spends it, then starts
	/// rabbit.Complete_Mission_Part(1), so the label must hold a number. If the player cannot
	/// afford it, nothing happens and no store tab or notification is shown.
	/// </summary>
	public virtual void Buy_Skip_Part1()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Carrots") >= UnityScript.Lang.UnityBuiltins.parseInt(MissionPart1Price.text))
		{
			UseCarrots(UnityScript.Lang.UnityBuiltins.parseInt(MissionPart1Price.text));
			((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(1));
		}
	}
	
	/// <summary>
	/// Same as Buy_Skip_Part1, for part 2.
	/// </summary>
	public virtual void Buy_Skip_Part2()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Carrots") >= UnityScript.Lang.UnityBuiltins.parseInt(MissionPart2Price.text))
		{
			UseCarrots(UnityScript.Lang.UnityBuiltins.parseInt(MissionPart2Price.text));
			((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(2));
		}
	}
	
	/// <summary>
	/// Same as Buy_Skip_Part1, for part 3.
	/// </summary>
	public virtual void Buy_Skip_Part3()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Carrots") >= UnityScript.Lang.UnityBuiltins.parseInt(MissionPart3Price.text))
		{
			UseCarrots(UnityScript.Lang.UnityBuiltins.parseInt(MissionPart3Price.text));
			((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(3));
		}
	}
	
	public virtual void Select_Char()
	{
		if (UnityEngine.PlayerPrefs.GetInt("CurrentBunny") == 1)
		{
			
		}
	}
	
	/// <summary>
	/// Acts on the bunny currently shown, identified by the text of Character_Label_Line_1 rather
	/// than by CurrentBunny. An owned bunny simply becomes CurrentBunny. An unowned one is bought
	/// if carrots cover Label_Character_Price: missions advance, carrots are spent, the bunny is
	/// recorded and selected, and a notification shows. Without enough carrots the shop opens on
	/// the store tab with a notification.
	/// </summary>
	public virtual void Buy_Character()
	{
		UnityEngine.Debug.Log("Buy_Character_CLICKED!:" + UnityEngine.PlayerPrefs.GetInt("CurrentBunny"));
		bool notOwned = true;
		int ownedBunny = 1;
		// Each test needs both the ownership flag and a matching label. The label holds one name,
		// so at most one test matches, and ownedBunny stays 1 if none does.
		if (UnityEngine.PlayerPrefs.GetInt("Char1") == 1 && Character_Label_Line_1.text == "INDY")
		{
			notOwned = false;
			ownedBunny = 1;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Char2") == 1 && Character_Label_Line_1.text == "COMMANDO")
		{
			notOwned = false;
			ownedBunny = 2;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Char3") == 1 && Character_Label_Line_1.text == "CRAZY")
		{
			notOwned = false;
			ownedBunny = 3;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Char4") == 1 && Character_Label_Line_1.text == "GIRLY")
		{
			notOwned = false;
			ownedBunny = 4;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Char5") == 1 && Character_Label_Line_1.text == "NINJA")
		{
			notOwned = false;
			ownedBunny = 5;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Char6") == 1 && Character_Label_Line_1.text == "HALLOWEEN")
		{
			notOwned = false;
			ownedBunny = 6;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Char7") == 1 && Character_Label_Line_1.text == "SANTA")
		{
			notOwned = false;
			ownedBunny = 7;
		}
		if (UnityEngine.PlayerPrefs.GetInt("Char8") == 1 && Character_Label_Line_1.text == "SASSY")
		{
			notOwned = false;
			ownedBunny = 8;
		}
		Background_Price_Slot.color = new Color(0.24f, 0.59f, 0.19f, 1);
		if (notOwned)
		{
			if (UnityEngine.PlayerPrefs.GetInt("Carrots") >= UnityScript.Lang.UnityBuiltins.parseInt(Label_Character_Price.text))
			{
				// The purchase is counted before the mission checks so they see the new total;
				// with M_Amount[1] set to 2, part 1 completes on the second purchase.
				UnityEngine.PlayerPrefs.SetInt("BuyCharacter", UnityEngine.PlayerPrefs.GetInt("BuyCharacter", 0) + 1);
				if (Global.M_Type[1] == "BCHA" && UnityEngine.PlayerPrefs.GetInt("Mission_Part1") == 0 && UnityEngine.PlayerPrefs.GetInt("BuyCharacter") >= Global.M_Amount[1])
				{
					((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(1));
				}
				if (Global.M_Type[2] == "BCHA" && UnityEngine.PlayerPrefs.GetInt("Mission_Part2") == 0 && UnityEngine.PlayerPrefs.GetInt("BuyCharacter") >= Global.M_Amount[2])
				{
					((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(2));
				}
				if (Global.M_Type[3] == "BCHA" && UnityEngine.PlayerPrefs.GetInt("Mission_Part3") == 0 && UnityEngine.PlayerPrefs.GetInt("BuyCharacter") >= Global.M_Amount[3])
				{
					((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(3));
				}
				// Spent after the BCHA checks; UseCarrots then runs its own SPNA spend-mission
				// checks.
				UseCarrots(UnityScript.Lang.UnityBuiltins.parseInt(Label_Character_Price.text));
				if (Character_Label_Line_1.text == "COMMANDO")
				{
					UnityEngine.PlayerPrefs.SetInt("Char2", 1);
					UnityEngine.PlayerPrefs.SetInt("CurrentBunny", 2);
				}
				if (Character_Label_Line_1.text == "CRAZY")
				{
					UnityEngine.PlayerPrefs.SetInt("Char3", 1);
					UnityEngine.PlayerPrefs.SetInt("CurrentBunny", 3);
				}
				if (Character_Label_Line_1.text == "GIRLY")
				{
					UnityEngine.PlayerPrefs.SetInt("Char4", 1);
					UnityEngine.PlayerPrefs.SetInt("CurrentBunny", 4);
				}
				if (Character_Label_Line_1.text == "NINJA")
				{
					UnityEngine.PlayerPrefs.SetInt("Char5", 1);
					UnityEngine.PlayerPrefs.SetInt("CurrentBunny", 5);
				}
				if (Character_Label_Line_1.text == "SASSY")
				{
					UnityEngine.PlayerPrefs.SetInt("Char8", 1);
					UnityEngine.PlayerPrefs.SetInt("CurrentBunny", 8);
				}
				// Hides the carrot icon on the character panel once the bunny is bought.
				Carrot_Bunny_Panel.enabled = false;
				StartCoroutine_Auto(Notification("YOU BOUGHT", Character_Label_Line_1.text + " BUNNY"));
				Label_Character_Price.text = "SELECTED";
				Background_Price_Slot.color = new Color(0.4f, 0.4f, 0.8f, 1);
			}
			else
			{
				UnityEngine.Debug.Log("Earn more Money!");
				// Shop_Button closes the bunny panel through Bunny_Button and toggles the shop,
				// which opens it when it was closed. Store_Button then selects the store tab.
				Shop_Button();
				Store_Button();
				Store_Button();
				StartCoroutine_Auto(NotificationL("CARROTS NEEDED", "EARN OR BUY"));
			}
		}
		else
		{
			Background_Price_Slot.color = new Color(0.4f, 0.4f, 0.8f, 1);
			Label_Character_Price.text = "SELECTED";
			UnityEngine.PlayerPrefs.SetInt("CurrentBunny", ownedBunny);
		}
		UnityEngine.Debug.Log("Buy_Character_END!:" + UnityEngine.PlayerPrefs.GetInt("CurrentBunny"));
	}
	
	/// <summary>
	/// Shows the boosts list, hides the store list, and turns the boosts tab label green and the
	/// store tab label yellow.
	/// </summary>
	public virtual void Boosts_Button()
	{
		Drag_Panel_Store.SetActiveRecursively(false);
		Drag_Panel_Boosts.SetActiveRecursively(true);
		Store_Button_Sprite.color = Color.yellow;
		Boost_Button_Sprite.color = Color.green;
	}
	
	/// <summary>
	/// Shows the store list. When a heart requirement is pending it reports the shortfall,
	/// NeedMoreHearts minus stored hearts: 3 needed with 1 held prints U NEED 2 HEARTS. It also
	/// sets the grid's local y to 2000 in that case and to 280 otherwise.
	/// </summary>
	public virtual void Store_Button()
	{
		Drag_Panel_Boosts.SetActiveRecursively(false);
		Drag_Panel_Store.SetActiveRecursively(true);
		Store_Button_Sprite.color = Color.green;
		Boost_Button_Sprite.color = Color.yellow;
		UnityEngine.Debug.Log("Store_Button()" + Global.NeedMoreHearts);
		if (Global.NeedMoreHearts > 0)
		{
			// Only a difference of exactly 1 uses the singular wording; 0 or a negative difference
			// takes the plural branch.
			if (Global.NeedMoreHearts - UnityEngine.PlayerPrefs.GetInt("Hearts") == 1)
			{
				StartCoroutine_Auto(NotificationL("U NEED " + (Global.NeedMoreHearts - UnityEngine.PlayerPrefs.GetInt("Hearts")) + " HEART", "TO CONTINUE!"));
			}
			else
			{
				StartCoroutine_Auto(NotificationL("U NEED " + (Global.NeedMoreHearts - UnityEngine.PlayerPrefs.GetInt("Hearts")) + " HEARTS", "TO CONTINUE!"));
			}
			Vector3 v = Drag_Panel_Store_Grid.transform.localPosition;
			v.y = 2000;
			Drag_Panel_Store_Grid.transform.localPosition = v;
		}
		else
		{
			Vector3 v = Drag_Panel_Store_Grid.transform.localPosition;
			v.y = 280;
			Drag_Panel_Store_Grid.transform.localPosition = v;
		}
	}
	
	/// <summary>
	/// Checks the price for the current level, spends it, stores level + 1, then refreshes the
	/// slider and label. Buying at level 5 gives level 6, slider 1.0, MAX! and a disabled button.
	/// Indexing requires the stored level to be below BoostPrice.Length.
	/// </summary>
	public virtual void BuyOwlUpgrade()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Carrots") >= BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Owl", 0)])
		{
			UseCarrots(BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Owl")]);
			UnityEngine.PlayerPrefs.SetFloat("Owl", UnityEngine.PlayerPrefs.GetFloat("Owl", 0) + 1);
			OwlSlider.sliderValue = UnityEngine.PlayerPrefs.GetFloat("Owl") / 6;
			if (!(UnityEngine.PlayerPrefs.GetFloat("Owl") >= 6))
			{
				OwlPrice.text = BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Owl")].ToString();
			}
			else
			{
				OwlPrice.text = "MAX!";
				OwlButton.isEnabled = false;
			}
			UnityEngine.Debug.Log("BuyOwlUpgrade:" + UnityEngine.PlayerPrefs.GetFloat("Owl"));
		}
		else
		{
			UnityEngine.Debug.Log("Earn more Money!");
			// Shortfall path: shows the store tab and the carrots-needed banner.
			Store_Button();
			Store_Button();
			StartCoroutine_Auto(NotificationL("CARROTS NEEDED", "EARN OR BUY"));
		}
	}
	
	/// <summary>
	/// Same flow as BuyOwlUpgrade, for the Multi level.
	/// </summary>
	public virtual void BuyMultiUpgrade()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Carrots") >= BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Multi", 0)])
		{
			UseCarrots(BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Multi")]);
			UnityEngine.PlayerPrefs.SetFloat("Multi", UnityEngine.PlayerPrefs.GetFloat("Multi", 0) + 1);
			MultiSlider.sliderValue = UnityEngine.PlayerPrefs.GetFloat("Multi") / 6;
			if (!(UnityEngine.PlayerPrefs.GetFloat("Multi") >= 6))
			{
				MultiPrice.text = BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Multi")].ToString();
			}
			else
			{
				MultiPrice.text = "MAX!";
				MultiButton.isEnabled = false;
			}
			UnityEngine.Debug.Log("BuyMultiUpgrade:" + UnityEngine.PlayerPrefs.GetFloat("Multi"));
		}
		else
		{
			UnityEngine.Debug.Log("Earn more Money!");
			Store_Button();
			Store_Button();
			StartCoroutine_Auto(NotificationL("CARROTS NEEDED", "EARN OR BUY"));
		}
	}
	
	/// <summary>
	/// Same flow as BuyOwlUpgrade, for the Magnet level.
	/// </summary>
	public virtual void BuyMagnetUpgrade()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Carrots") >= BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Magnet", 0)])
		{
			UseCarrots(BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Magnet")]);
			UnityEngine.PlayerPrefs.SetFloat("Magnet", UnityEngine.PlayerPrefs.GetFloat("Magnet", 0) + 1);
			MagnetSlider.sliderValue = UnityEngine.PlayerPrefs.GetFloat("Magnet") / 6;
			if (!(UnityEngine.PlayerPrefs.GetFloat("Magnet") >= 6))
			{
				MagnetPrice.text = BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Magnet")].ToString();
			}
			else
			{
				MagnetPrice.text = "MAX!";
				MagnetButton.isEnabled = false;
			}
			UnityEngine.Debug.Log("BuyMagnetUpgrade:" + UnityEngine.PlayerPrefs.GetFloat("Magnet"));
		}
		else
		{
			UnityEngine.Debug.Log("Earn more Money!");
			Store_Button();
			Store_Button();
			StartCoroutine_Auto(NotificationL("CARROTS NEEDED", "EARN OR BUY"));
		}
	}
	
	/// <summary>
	/// Same flow as BuyOwlUpgrade, for the Sneakers level.
	/// </summary>
	public virtual void BuySneakersUpgrade()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Carrots") >= BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Sneakers", 0)])
		{
			UseCarrots(BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Sneakers")]);
			UnityEngine.PlayerPrefs.SetFloat("Sneakers", UnityEngine.PlayerPrefs.GetFloat("Sneakers", 0) + 1);
			SneakerSlider.sliderValue = UnityEngine.PlayerPrefs.GetFloat("Sneakers") / 6;
			if (!(UnityEngine.PlayerPrefs.GetFloat("Sneakers") >= 6))
			{
				SneakerPrice.text = BoostPrice[(int)UnityEngine.PlayerPrefs.GetFloat("Sneakers")].ToString();
			}
			else
			{
				SneakerPrice.text = "MAX!";
				SneakerButton.isEnabled = false;
			}
			UnityEngine.Debug.Log("BuySneakersUpgrade:" + UnityEngine.PlayerPrefs.GetFloat("Sneakers"));
		}
		else
		{
			UnityEngine.Debug.Log("Earn more Money!");
			Store_Button();
			Store_Button();
			StartCoroutine_Auto(NotificationL("CARROTS NEEDED", "EARN OR BUY"));
		}
	}
	
	/// <summary>
	/// Shared spend routine. It adds amount to the lifetime SpendMoney total, completes any SPNA
	/// mission part whose target that total now reaches and whose Mission_PartN flag is still 0,
	/// then subtracts amount from Carrots and refreshes the shop and character labels. It does not
	/// check the balance, so callers compare against Carrots first. It reads M_Type and M_Amount at
	/// indices 1 to 3.
	/// </summary>
	public virtual void UseCarrots(int amount)
	{
		UnityEngine.PlayerPrefs.SetInt("SpendMoney", UnityEngine.PlayerPrefs.GetInt("SpendMoney", 0) + amount);
		// Example: a SpendMoney total of 900 plus a 300-carrot shield gives 1200, which meets an
		// M_Amount of 1000.
		if (Global.M_Type[1] == "SPNA" && UnityEngine.PlayerPrefs.GetInt("Mission_Part1") == 0 && UnityEngine.PlayerPrefs.GetInt("SpendMoney", 0) >= Global.M_Amount[1])
		{
			((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(1));
		}
		if (Global.M_Type[2] == "SPNA" && UnityEngine.PlayerPrefs.GetInt("Mission_Part2") == 0 && UnityEngine.PlayerPrefs.GetInt("SpendMoney", 0) >= Global.M_Amount[2])
		{
			((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(2));
		}
		if (Global.M_Type[3] == "SPNA" && UnityEngine.PlayerPrefs.GetInt("Mission_Part3") == 0 && UnityEngine.PlayerPrefs.GetInt("SpendMoney", 0) >= Global.M_Amount[3])
		{
			((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(3));
		}
		UnityEngine.PlayerPrefs.SetInt("Carrots", UnityEngine.PlayerPrefs.GetInt("Carrots") - amount);
		Shop_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots").ToString();
		Char_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots").ToString();
	}
	
	/// <summary>
	/// Fixed price of 300 carrots for one shield. A shortfall shows the store tab and a banner.
	/// </summary>
	public virtual void BuyShield()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Carrots") >= 300)
		{
			UseCarrots(300);
			AddShields(1);
		}
		else
		{
			UnityEngine.Debug.Log("Earn more Money!");
			Store_Button();
			Store_Button();
			StartCoroutine_Auto(NotificationL("CARROTS NEEDED", "EARN OR BUY"));
		}
	}
	
	/// <summary>
	/// Adds to the stored shield count (5 when unset) and refreshes both shield labels. A negative
	/// amount subtracts.
	/// </summary>
	public virtual void AddShields(int amount)
	{
		UnityEngine.PlayerPrefs.SetInt("shield", UnityEngine.PlayerPrefs.GetInt("shield", 5) + amount);
		Shop_Label_Shields.text = UnityEngine.PlayerPrefs.GetInt("shield", 5).ToString();
		Shield_Counter.text = UnityEngine.PlayerPrefs.GetInt("shield", 5).ToString();
	}
	
	/// <summary>
	/// Fixed price of 5000 carrots for one owl, otherwise the same flow as BuyShield.
	/// </summary>
	public virtual void BuyOwls()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Carrots") >= 5000)
		{
			UseCarrots(5000);
			AddOwls(1);
		}
		else
		{
			UnityEngine.Debug.Log("Earn more Money!");
			Store_Button();
			Store_Button();
			StartCoroutine_Auto(NotificationL("CARROTS NEEDED", "EARN OR BUY"));
		}
	}
	
	/// <summary>
	/// Adds to the stored owl count (1 when unset) and refreshes both owl labels.
	/// </summary>
	public virtual void AddOwls(int amount)
	{
		UnityEngine.PlayerPrefs.SetInt("owls", UnityEngine.PlayerPrefs.GetInt("owls", 1) + amount);
		Shop_Label_Owls.text = UnityEngine.PlayerPrefs.GetInt("owls", 1).ToString();
		Owl_Counter.text = UnityEngine.PlayerPrefs.GetInt("owls", 1).ToString();
	}
	
	/// <summary>
	/// Coroutine. With 500 carrots or more it increments the BuyChest counter and completes any
	/// BTCA part whose target that count reaches. It then spends 500 and hides the shop and home
	/// panels while chest.AnimateChest(1) runs; after 7 s it restores them, shows the boosts tab
	/// and hides Tap_to_Play. It must be started with StartCoroutine, because calling an iterator
	/// method directly runs none of its body.
	/// </summary>
	public virtual IEnumerator BuyChest()
	{
		if (UnityEngine.PlayerPrefs.GetInt("Carrots") >= 500)
		{
			// The counter is incremented before the mission checks, so a target of 1 completes on
			// the first chest.
			UnityEngine.PlayerPrefs.SetInt("BuyChest", UnityEngine.PlayerPrefs.GetInt("BuyChest", 0) + 1);
			if (Global.M_Type[1] == "BTCA" && UnityEngine.PlayerPrefs.GetInt("Mission_Part1") == 0 && UnityEngine.PlayerPrefs.GetInt("BuyChest", 0) >= Global.M_Amount[1])
			{
				((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(1));
			}
			if (Global.M_Type[2] == "BTCA" && UnityEngine.PlayerPrefs.GetInt("Mission_Part2") == 0 && UnityEngine.PlayerPrefs.GetInt("BuyChest", 0) >= Global.M_Amount[2])
			{
				((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(2));
			}
			if (Global.M_Type[3] == "BTCA" && UnityEngine.PlayerPrefs.GetInt("Mission_Part3") == 0 && UnityEngine.PlayerPrefs.GetInt("BuyChest", 0) >= Global.M_Amount[3])
			{
				((rabbit)Rabbit.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)Rabbit.GetComponent(typeof(rabbit))).Complete_Mission_Part(3));
			}
			UseCarrots(500);
			Shop_Panel.SetActiveRecursively(false);
			Home_Panel.SetActiveRecursively(false);
			((chest)Chest.GetComponent(typeof(chest))).StartCoroutine_Auto(((chest)Chest.GetComponent(typeof(chest))).AnimateChest(1));
			// Fixed 7 s wait; both panels stay hidden until it ends.
			yield return new UnityEngine.WaitForSeconds(7);
			Shop_Panel.SetActiveRecursively(true);
			Home_Panel.SetActiveRecursively(true);
			Tap_to_Play.SetActiveRecursively(false);
			Button_Screen.active = true;
			Boosts_Button();
		}
		else
		{
			UnityEngine.Debug.Log("Earn more Money!");
			// Unlike the upgrade purchases, this shortfall path calls Store_Button only once.
			Store_Button();
			StartCoroutine_Auto(NotificationL("CARROTS NEEDED", "EARN OR BUY"));
		}
	}
	
	/// <summary>
	/// Adds to stored hearts (5 when unset) and refreshes the shop and end-screen heart labels.
	/// </summary>
	public virtual void AddHearts(int amount)
	{
		UnityEngine.PlayerPrefs.SetInt("Hearts", UnityEngine.PlayerPrefs.GetInt("Hearts", 5) + amount);
		Shop_Label_Hearts.text = UnityEngine.PlayerPrefs.GetInt("Hearts", 5).ToString();
		End_Label_Hearts.text = UnityEngine.PlayerPrefs.GetInt("Hearts", 5).ToString();
	}
	
	/// <summary>
	/// Grants 10 hearts without checking or spending carrots. Buy60Hearts and Buy120Hearts differ
	/// only in the amount.
	/// </summary>
	public virtual void Buy10Hearts()
	{
		UnityEngine.PlayerPrefs.SetInt("Hearts", UnityEngine.PlayerPrefs.GetInt("Hearts", 5) + 10);
		// GetInt without a default would read 0 when unset, but the SetInt just above guarantees a
		// value exists.
		Shop_Label_Hearts.text = UnityEngine.PlayerPrefs.GetInt("Hearts").ToString();
		End_Label_Hearts.text = UnityEngine.PlayerPrefs.GetInt("Hearts", 5).ToString();
	}
	
	public virtual void Buy60Hearts()
	{
		UnityEngine.PlayerPrefs.SetInt("Hearts", UnityEngine.PlayerPrefs.GetInt("Hearts", 5) + 60);
		Shop_Label_Hearts.text = UnityEngine.PlayerPrefs.GetInt("Hearts").ToString();
		End_Label_Hearts.text = UnityEngine.PlayerPrefs.GetInt("Hearts", 5).ToString();
	}
	
	public virtual void Buy120Hearts()
	{
		UnityEngine.PlayerPrefs.SetInt("Hearts", UnityEngine.PlayerPrefs.GetInt("Hearts", 5) + 120);
		Shop_Label_Hearts.text = UnityEngine.PlayerPrefs.GetInt("Hearts").ToString();
		End_Label_Hearts.text = UnityEngine.PlayerPrefs.GetInt("Hearts", 5).ToString();
	}
	
	/// <summary>
	/// Adds to Carrots (0 when unset), refreshes the shop and character labels, and copies the new
	/// balance into Global.TotalCarrots. The sum is a 32-bit int, so it wraps above 2,147,483,647.
	/// </summary>
	public virtual void AddCarrots(int amount)
	{
		UnityEngine.PlayerPrefs.SetInt("Carrots", UnityEngine.PlayerPrefs.GetInt("Carrots") + amount);
		Shop_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots").ToString();
		Char_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots").ToString();
		Global.TotalCarrots = UnityEngine.PlayerPrefs.GetInt("Carrots");
	}
	
	/// <summary>
	/// Does the same as AddCarrots(7500); the larger packs below differ only in the amount.
	/// </summary>
	public virtual void Buy7500Carrots()
	{
		UnityEngine.PlayerPrefs.SetInt("Carrots", UnityEngine.PlayerPrefs.GetInt("Carrots") + 7500);
		Shop_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots").ToString();
		Char_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots").ToString();
		Global.TotalCarrots = UnityEngine.PlayerPrefs.GetInt("Carrots");
	}
	
	public virtual void Buy45000Carrots()
	{
		UnityEngine.PlayerPrefs.SetInt("Carrots", UnityEngine.PlayerPrefs.GetInt("Carrots") + 45000);
		Shop_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots").ToString();
		Char_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots").ToString();
		Global.TotalCarrots = UnityEngine.PlayerPrefs.GetInt("Carrots");
	}
	
	public virtual void Buy180000Carrots()
	{
		UnityEngine.PlayerPrefs.SetInt("Carrots", UnityEngine.PlayerPrefs.GetInt("Carrots") + 180000);
		Shop_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots").ToString();
		Char_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots").ToString();
		Global.TotalCarrots = UnityEngine.PlayerPrefs.GetInt("Carrots");
	}
	
	public virtual void Buy500000Carrots()
	{
		UnityEngine.PlayerPrefs.SetInt("Carrots", UnityEngine.PlayerPrefs.GetInt("Carrots") + 500000);
		Shop_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots").ToString();
		Char_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots").ToString();
		Global.TotalCarrots = UnityEngine.PlayerPrefs.GetInt("Carrots");
	}
	
	public virtual void Buy1200000Carrots()
	{
		UnityEngine.PlayerPrefs.SetInt("Carrots", UnityEngine.PlayerPrefs.GetInt("Carrots") + 1200000);
		Shop_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots").ToString();
		Char_Label_Carrots.text = UnityEngine.PlayerPrefs.GetInt("Carrots").ToString();
		Global.TotalCarrots = UnityEngine.PlayerPrefs.GetInt("Carrots");
	}
	
	public virtual void Awake()
	{
		
	}
	
	public virtual void OnDisable()
	{
		
	}
	
}
