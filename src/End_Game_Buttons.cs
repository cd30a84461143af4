/*
 * Runs the end-of-run screen and its two exits, tweening scene objects found by name and resetting
 * shared Global state. Start caches the scene references and poses the buttons, wood panel and
 * fence so that Init's tweens can bring them into view. Init first plays one chest animation for
 * each chest pickup, then shows the hearts and carrots totals, moves the camera and this object,
 * and tweens the buttons in. Home and PlayGame both tween everything back out and wait one second,
 * then set up the title screen or a fresh run. While the mode is DEAD, Update keeps picking random
 * emotion clips.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class End_Game_Buttons : MonoBehaviour
{
	
	/// <summary>
	/// Start fills every reference below through GameObject.Find, so the coroutines must only run
	/// after Start.
	/// </summary>
	GameObject End_Game_Panel;
	
	GameObject PlayButton;
	GameObject HomeButton;
	GameObject WoodPanel;
	GameObject Fence;
	GameObject Background_Menu;
	/// <summary>
	/// Both this field and WoodPanel are found by the name "WoodPanel", so they point to the same
	/// object.
	/// </summary>
	GameObject Wood_Panel;
	GameObject MainCam;
	GameObject Button_Save_me;
	GameObject BlackRabbit;
	GameObject Home_Panel;
	GameObject Leaf_Top;
	GameObject Leaf_Bottom;
	GameObject Game_Panel;
	GameObject Save_Me_Panel;
	GameObject FB_Panel;
	/// <summary>
	/// Init runs this component's AnimateChest coroutine once for each chest pickup.
	/// </summary>
	private chest chestcaller;
	GameObject End_Shop_Button;
	UILabel End_Label_Carrots;
	UILabel End_Label_Hearts;
	
	public void Start ()
	{
		// GameObject.Find returns null for a missing or inactive object, and the GetComponent call
		// on that null then throws.
		End_Label_Carrots = GameObject.Find("End_Label_Carrots").GetComponent<UILabel>();
		End_Label_Hearts = GameObject.Find("End_Label_Hearts").GetComponent<UILabel>();
		End_Game_Panel = GameObject.Find("Game_End");
		
		WoodPanel = GameObject.Find("WoodPanel");
		Wood_Panel = GameObject.Find("WoodPanel");
		PlayButton = GameObject.Find("Background_Play");
		HomeButton = GameObject.Find("Background_Home");
		Fence = GameObject.Find("Fence");
		Background_Menu = GameObject.Find("Background_Menu");
		
		
		// The Play button is turned to -90 and the Home button to +90 on z, keeping the x and y
		// angles, so that Init's tweens to zero swing them upright.
		Quaternion playRotation = PlayButton.transform.localRotation;
		playRotation.eulerAngles = new Vector3(playRotation.eulerAngles.x, playRotation.eulerAngles.y, -90);
		PlayButton.transform.localRotation = playRotation;
		Quaternion homeRotation = HomeButton.transform.localRotation;
		homeRotation.eulerAngles = new Vector3(homeRotation.eulerAngles.x, homeRotation.eulerAngles.y, 90);
		HomeButton.transform.localRotation = homeRotation;
		
		// The wood panel is set to world y 1.2 and the fence to y -0.823 ahead of Init's own
		// placement.
		Vector3 woodPosition = WoodPanel.transform.position;
		woodPosition.y = 1.2f;
		WoodPanel.transform.position = woodPosition;
		Vector3 fencePosition = Fence.transform.position;
		fencePosition.y = -0.823f;
		Fence.transform.position = fencePosition;
		
		
		
		MainCam = GameObject.Find("Main Camera");
		Button_Save_me = GameObject.Find("Button_Save_me");
		BlackRabbit = GameObject.Find("Black_Rabbit");
		Home_Panel = GameObject.Find("Home_Panel");
		Leaf_Top = GameObject.Find("Leaf_Top");
		Leaf_Bottom = GameObject.Find("Leaf_Bottom");
		Game_Panel = GameObject.Find("Game_Panel");
		Save_Me_Panel = GameObject.Find("Save_Me_Panel");
		
		chestcaller = GameObject.Find("chest").GetComponent<chest>();
		
		FB_Panel = GameObject.Find("FB_Panel");
		
		End_Shop_Button = GameObject.Find("End_Shop_Button");
		
		
	}
	
	public void Update ()
	{
		
		// This runs only once the current clip has finished and the game is in the DEAD mode.
		// Init's WrapMode.Once is what lets a clip finish.
		if(animation.isPlaying == false && Global.GameMode == Global.DEAD){
			// Random.value lies in [0,1], so value*3 truncates to 0, 1 or 2, for example 1.7 gives
			// 1. An exact 1.0 gives 3, which no branch matches, so nothing plays and the check
			// repeats on the next frame.
			int rand = (int)(UnityEngine.Random.value * 3);
			if(rand == 0)animation.Play("emotion_01");
			if(rand == 1)animation.Play("emotion_02");
			if(rand == 2)animation.Play("emotion_05");
		}
	}
	
	public IEnumerator Init ()
	{
		
		// Each pickup starts a chest animation and then waits 7.2 seconds (2 + 5.2). With three
		// pickups the panel appears after about 21.6 seconds, and with none it appears at once.
		for (int a = 0; a < Global.chestPickups; a++){
			chestcaller.StartCoroutine(chestcaller.AnimateChest(2));
			yield return new WaitForSeconds (2.0f + 5.2f);
		}
		
		// If the keys are absent, the defaults are 5 hearts and 0 carrots.
		End_Label_Hearts.text = PlayerPrefs.GetInt("Hearts", 5) + "";
		End_Label_Carrots.text = PlayerPrefs.GetInt("Carrots", 0) + "";
		
		// The pickup count is cleared only after the loop has used it, so the next run starts from
		// zero.
		Global.chestPickups = 0;
		
		Global.speedup = 0;
		Global.bendspeed = 0;
			
		End_Game_Panel.SetActiveRecursively(true);
		WoodPanel.SetActiveRecursively(true);
	
		
		// The camera goes to x 150, y 17.21, and this object is placed just in front of it at
		// 149.45, 17.8, -78.5.
		Vector3 camPosition = MainCam.transform.position;
		camPosition.x = 150;
		camPosition.y = 17.21f;
		MainCam.transform.position = camPosition;
		Vector3 rabbitPosition = transform.position;
		rabbitPosition.x = 149.45f;
		rabbitPosition.y = 17.8f;
		rabbitPosition.z = -78.5f;
		transform.position = rabbitPosition;
		Quaternion rabbitRotation = transform.localRotation;
		rabbitRotation.y = 180;
		transform.localRotation = rabbitRotation;
		
		animation.Play("emotion_02");
		
		// Once makes the clip end, which hands control to Update's random emotion picks.
		animation.wrapMode = WrapMode.Once;
		
		// With depth 1 and clearing only depth, this camera draws over lower-depth cameras without
		// wiping their image. Home and PlayGame set it back to -1 and Skybox.
		MainCam.GetComponent<Camera>().depth = 1;
		MainCam.GetComponent<Camera>().clearFlags = CameraClearFlags.Depth;
		
		
		// The buttons and fence snap to local starting heights before the tweens run. The fence
		// stays at -540 until Home or PlayGame tweens it.
		Vector3 homePosition = HomeButton.transform.localPosition;
		homePosition.y = -195;
		HomeButton.transform.localPosition = homePosition;
		Vector3 playPosition = PlayButton.transform.localPosition;
		playPosition.y = -200;
		PlayButton.transform.localPosition = playPosition;
		Vector3 fencePosition = Fence.transform.localPosition;
		fencePosition.y = -540;
		Fence.transform.localPosition = fencePosition;
		
		
		// Each button tweens from the ±90 angle set in Start back to zero over 1.5 seconds with an
		// elastic overshoot.
		LeanTween.rotate(PlayButton, new Vector3(0, 0, 0), 1.5f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeOutElastic } });
		LeanTween.rotate(HomeButton, new Vector3(0, 0, 0), 1.5f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeOutElastic } });
		
		LeanTween.moveY(End_Shop_Button, -0.77f, 1.5f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeOutElastic } });
		LeanTween.moveY(WoodPanel, 0.11f, 1.5f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeOutElastic } });
		LeanTween.moveY(gameObject, 16, 1.5f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeOutElastic } });
		
		Global.Frozen = false;
		
	}
	
	public IEnumerator Home ()
	{
		
		// Leaving DEAD right away stops Update from starting emotion clips while the exit tweens
		// play.
		Global.GameMode = Global.TITLE;
		
		
		
		// These tweens reverse Init: the buttons rotate and drop to -1.22, the panel rises to 1.7
		// and this object rises to 18.5. The longest tween lasts 1 second, which matches the wait
		// below.
		LeanTween.rotate(PlayButton, new Vector3(0, 0, 90), 1f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeOutSine } });
		LeanTween.rotate(HomeButton, new Vector3(0, 0, -90), 1f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeOutSine } });
		
		LeanTween.moveY(PlayButton, -1.22f, 1f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeOutSine } });    
		LeanTween.moveY(HomeButton, -1.22f, 1f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeOutSine } });   
		
		LeanTween.moveY(End_Shop_Button, -1.22f, 1f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeOutElastic } });    
		
		LeanTween.moveY(WoodPanel, 1.7f, 1f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeOutSine } });    
		
		LeanTween.moveY(gameObject, 18.5f, 0.8f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeOutSine } });
		LeanTween.moveY(Fence, -1.2f, 1f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeOutSine } });
		
		yield return new WaitForSeconds (1.0f);	
		
		MainCam.GetComponent<Camera>().depth = -1;
		MainCam.GetComponent<Camera>().clearFlags = CameraClearFlags.Skybox;
	

		MainCam.transform.position = new Vector3(2.4f, 18, -105.02f);
		
		
		// The yaw is written first and the angles are read again before the pitch is set, giving y
		// 270 and x 11.8.
		Vector3 camAngles = MainCam.transform.eulerAngles;
		camAngles.y = 270;
		MainCam.transform.eulerAngles = camAngles;
		camAngles = MainCam.transform.eulerAngles;
		camAngles.x = 11.8f;
		MainCam.transform.eulerAngles = camAngles;
		Vector3 rabbitAngles = transform.eulerAngles;
		rabbitAngles.y = 60;
		transform.eulerAngles = rabbitAngles;
		
		
		Global.Coins = 0;
		
		End_Game_Panel.SetActiveRecursively(false);
		// Existing prefabs are cleared before StartPrefabs, so the title scene starts from a fresh
		// set.
		MainCam.GetComponent<moveStuff>().clearPrefabs();
		MainCam.GetComponent<moveStuff>().StartPrefabs();
		
		
		Home_Panel.SetActiveRecursively(true);
		
		// The leaves bounce down over 2 seconds, but the coroutine does not wait for them and goes
		// on at once.
		LeanTween.moveY(Leaf_Top, -0.86f, 2.0f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeInBounce } });  
		LeanTween.moveY(Leaf_Bottom, -0.86f, 2.0f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeInBounce } });  
		
		
		Vector3 rabbitPosition = transform.localPosition;
		rabbitPosition.x = -2.2f;
		rabbitPosition.y = 15.25f;
		rabbitPosition.z = -105.9f;
		transform.localPosition = rabbitPosition;
		
		
		Game_Panel.SetActiveRecursively(false);
		
		// The black rabbit's height comes from Global.RabbitHeight, and its run clip loops.
		BlackRabbit.transform.position = new Vector3(0, Global.RabbitHeight, -109.2409f);
		BlackRabbit.animation.Play("run_03");
		BlackRabbit.animation.wrapMode = WrapMode.Loop;
		
		Global.Frozen = false;
	}
	
	public IEnumerator PlayGame ()
	{
		
		// The per-run statistics counters are zeroed before the new run begins.
		Global.Jumps = 0;
		Global.Slides = 0;
		Global.BounceElephants = 0;
		Global.PickupCarrots = 0;
		Global.JumpLion = 0;
		Global.JumpCrocodile = 0;
		Global.JumpHippo = 0;
		Global.JumpWagon = 0;
		Global.ShieldUsed = 0;
		Global.OwlsUsed = 0;
		Global.CollectStar2X = 0;
		Global.CollectSneakers = 0;
		Global.CollectMagnets = 0;
		
		Global.Frozen = false;
		Global.chestPickups = 0;

		// These are the same exit tweens as Home, but they use easeInBack, so each object pulls
		// back before it moves.
		LeanTween.rotate(PlayButton, new Vector3(0, 0, 90), 1f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeInBack } });
		LeanTween.rotate(HomeButton, new Vector3(0, 0, -90), 1f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeInBack } });
		
		LeanTween.moveY(PlayButton, -1.22f, 1f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeInBack } });    
		LeanTween.moveY(HomeButton, -1.22f, 1f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeInBack } });    
		
		LeanTween.moveY(End_Shop_Button, -1.22f, 1f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeInBack } }); 
		
		LeanTween.moveY(WoodPanel, 1.7f, 1f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeInBack } });    
		
		LeanTween.moveY(gameObject, 18.5f, 0.8f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeInBack } });
		LeanTween.moveY(Fence, -1.2f, 1f, new Hashtable { { "ease", (Func<float, float, float, float>)LeanTween.easeInBack } });
		
		yield return new WaitForSeconds (1.0f);	
		

		MainCam.GetComponent<Camera>().depth = -1;
		MainCam.GetComponent<Camera>().clearFlags = CameraClearFlags.Skybox;
		
		Global.Pauze = false;	
		Global.Dead = false;
		Global.DeadTimer = 0;
		Global.Coins = 0;
		Global.Score = 0;
		Global.CurrentRabbitPos = 1;
		// DrawScore is called after Score is zeroed, so the display shows the reset value.
		GetComponent<gui>().DrawScore();
		Global.TempScore = 0;
		
		
		End_Game_Panel.SetActiveRecursively(false);
		// This is the same object that Init activated through WoodPanel.
		Wood_Panel.SetActiveRecursively(false);
		Game_Panel.SetActiveRecursively(true);
		
		MainCam.transform.position = new Vector3(0, 18, -81.5f);
		transform.position = new Vector3(0, Global.RabbitHeight, -78f);
		
		BlackRabbit.transform.position = new Vector3(0, 15.25f, -79f);
		Vector3 blackRabbitAngles = BlackRabbit.transform.eulerAngles;
		blackRabbitAngles.y = 0;
		BlackRabbit.transform.eulerAngles = blackRabbitAngles;
		BlackRabbit.animation.Play("run_03");
		BlackRabbit.animation.wrapMode = WrapMode.Loop;
		
		Quaternion rabbitRotation = transform.localRotation;
		rabbitRotation.y = 0;
		transform.localRotation = rabbitRotation;
		animation.Play("run_01");
		animation.wrapMode = WrapMode.Loop;
		
		Global.CurrentRabbitPos = 1;
		
		Global.Jumping = false;
		Global.Sliding = false;
		Global.Bounce = false;
		Global.Tunnel = false;
		Global.inTheTunnel = false;
		Global.Water = false;
		Global.RandomParts = false;
		
		// Prefabs are cleared and restarted for the new run before the one-second delay.
		MainCam.GetComponent<moveStuff>().clearPrefabs();
		MainCam.GetComponent<moveStuff>().StartPrefabs();
		
		// Only after this one-second wait are the follow timer set to 500 and the mode switched to
		// PLAYING.
		yield return new WaitForSeconds (1);
		
		Global.BearFollowTimer = 500;
		Global.GameMode = Global.PLAYING;
		
		
		
	}
}
