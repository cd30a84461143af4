// The game's scene, as the Unity scene file would hold it: blank placeholder objects that carry the
// scripts where their code says they sit, the inspector fields, and every name the scripts look up.
// Engine scenes and art are not written; the objects here have no meshes, textures or sounds.
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the whole scene in the constructor, starting from an emptied engine, and ends with one
/// Engine.Step. Run then drives the game one text command at a time. It reaches objects through the
/// objects map first and GameObject.Find second.
/// </summary>
public class Scene
{
	// The scene's objects by name, active or not (the first one made of a name).
	public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	/// <summary>
	/// Kept for Run: swipe and doubletap send their gestures to EasyTouch, and hit makes Rabbit
	/// touch another object.
	/// </summary>
	public GameObject Rabbit, EasyTouch;
	/// <summary>
	/// Every object made by Prefab. The constructor marks them all as assets once they are built,
	/// so their scripts never run and they serve only as originals to copy.
	/// </summary>
	readonly List<GameObject> prefabs = new List<GameObject>();

	// The 29 mission sets of three: four letters that rabbit.Set_Missions knows and an amount.
	public const string MissionCodes =
		"JMPA10 CARA50 SLDA5 CARO100 JMPO15 UOWA1 PNTO2000 SLDO10 G2XA1 CARA300 USHA2 JLNA3 JMPA100 GSNA2 BELA2 " +
		"CARO300 GMGA2 JHPA3 PNTO5000 SPNA1000 JCRA3 SLDA100 JWGA3 BTCA1 G2XO2 UOWO1 JMPO40 CARA1000 BCHA1 USHO1 " +
		"PNTO10000 GSNO2 BELO2 JLNO3 GMGO2 SLDO30 JHPO3 JCRO3 JWGO3 CARO600 JMPA300 BTCA3 PNTO20000 USHA10 SPNA5000 " +
		"SLDA300 UOWA5 G2XA10 BELA10 GSNA10 GMGA10 JLNA20 JHPA20 JCRA20 JWGA20 CARO1000 BCHA2 PNTO40000 JMPO100 SLDO60 " +
		"CARA5000 USHO2 G2XO4 GSNO4 GMGO4 UOWO2 BELO5 JLNO6 JHPO6 JCRO6 JWGO6 BTCA10 PNTO80000 SPNA20000 JMPA1000 " +
		"SLDA1000 USHA30 UOWA15 CARO2000 G2XA30 BCHA3 BELA30 JLNA50 JHPA50 PNTO150000 JCRA50 JWGA50";

	public Scene()
	{
		// Clears the engine's lists, frame count, time and tweens, so a second Scene in the same
		// process starts again at frame 0 with nothing left over.
		Engine.Reset();
		Shader curved = Shader.Find("Curved/Renegade");
		var bunnyMaterials = new Material[8];
		// Makes eight materials, bunny1 to bunny8, all on the one shader. The rabbit wears bunny1,
		// and Home_Panel_Buttons gets all eight as mat1 to mat8.
		for (int i = 0; i < 8; i++) bunnyMaterials[i] = new Material("bunny" + (i + 1), curved);

		// Prefabs: assets that the scripts instantiate.
		var parts = new GameObject[139];
		// Prefabs 1 to 6 get one animal child each, in this order: prefab_001 gets LION and
		// prefab_006 gets RHINOCEROS. Every other part has none.
		string[] animalParts = { "LION", "ELEPHANT", "HIPPOPOTAMUS", "ZEBRA", "CROCODILE", "RHINOCEROS" };
		for (int i = 0; i < parts.Length; i++)
		{
			// The three-digit format gives the names prefab_000 to prefab_138.
			parts[i] = Prefab("prefab_" + i.ToString("000"), "Prefab");
			// Four cubes per part, at height 16 and z = 2 × cube, with x = -1.75 + 1.25 × cube.
			// For example, cube 2 sits at (0.75, 16, 4) and cube 4 at (3.25, 16, 8).
			for (int cube = 1; cube <= 4; cube++)
				Child("SpecialCube" + cube, parts[i]).transform.localPosition = new Vector3(-1.75f + cube * 1.25f, 16, cube * 2);
			// These children are made by Child, not Make, so they stay out of the objects map like
			// all the other prefab parts.
			if (i >= 1 && i <= animalParts.Length) Child(animalParts[i - 1], parts[i]);
		}
		// Prefab finds the BoxCollider among the components it just added and turns it into a
		// trigger.
		GameObject hippo = Prefab("HIPPOPOTAMUS", "Untagged", typeof(hippo), typeof(Animation), typeof(BoxCollider));
		// Child adds no collider of its own, so Trigger gives the HippoCollider child a trigger
		// BoxCollider.
		Trigger(Child("HippoCollider", hippo, typeof(hippocollider)));
		GameObject lion = Prefab("LION", "Untagged", typeof(Animation), typeof(BoxCollider));
		GameObject zebra = Prefab("ZEBRA", "Untagged", typeof(Animation), typeof(BoxCollider));
		GameObject elephant = Prefab("ELEPHANT", "Untagged", typeof(Animation), typeof(BoxCollider));
		var wagons = new GameObject[3];
		for (int i = 0; i < 3; i++) wagons[i] = Prefab("mine_wagon" + (i + 1), "moveObject", typeof(BoxCollider));
		GameObject starX2 = Prefab("star_x2", "moveScenerySpecial", typeof(star_x2), typeof(BoxCollider));
		GameObject shoe = Prefab("shoe", "moveScenerySpecial", typeof(shoe), typeof(BoxCollider));
		GameObject magnet = Prefab("magnet", "moveScenerySpecial", typeof(magnet), typeof(BoxCollider));
		GameObject chestPrefab = Prefab("chest", "moveScenerySpecial", typeof(chest_anim), typeof(BoxCollider));
		GameObject shineLight = Prefab("Shine_Light", "moveScenerySpecial", typeof(Shine_Light));
		GameObject carrot = Prefab("carrot_coin_30", "moveCoin", typeof(coin), typeof(BoxCollider));
		// Fills the coin prefab's AudioClip fields. Engine.Clone copies fields, so every
		// instantiated coin carries these clips too.
		Clips(carrot.GetComponent<coin>());
		// This must come after all children are in place, because MakeAsset marks only the
		// children present at that moment. A child added later would stay in the scene, and its
		// scripts would run.
		foreach (GameObject prefab in prefabs) Engine.MakeAsset(prefab);

		// The floor under the three lanes along the track: its top at y 15.2.
		GameObject floor = Make("floorhigh");
		floor.transform.position = new Vector3(0, 14.7f, 0);
		// The box is 1 high and centred at y 14.7, so its top is at 14.7 + 0.5 = 15.2. That is the
		// height where Rabbit and Black_Rabbit are placed.
		floor.AddComponent<BoxCollider>().size = new Vector3(20, 1, 600);

		GameObject cam = Make("Main Camera", null, typeof(Camera), typeof(AudioSource), typeof(moveStuff));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(2.4f, 18.03138f, -105.2f);
		// Euler applies z, then x, then y: here a tilt of 11.8 degrees about x, followed by a turn
		// of 270 degrees about y.
		cam.transform.rotation = Quaternion.Euler(11.8f, 270, 0);
		var move = cam.GetComponent<moveStuff>();
		move.Prefabs = parts;
		// One int per part, all zero. It has the same length as Prefabs, so any index valid in one
		// is valid in the other.
		move.animals = new int[parts.Length];
		(move.hippo, move.lion, move.zebra, move.elephant) = (hippo, lion, zebra, elephant);
		(move.wagon, move.wagon2, move.wagon3) = (wagons[0], wagons[1], wagons[2]);
		(move.StarX2, move.Shoe, move.Magnet, move.Chest, move.Shine_Light) = (starX2, shoe, magnet, chestPrefab, shineLight);
		Clips(move);

		// Every MonoBehaviour on this object receives the messages Engine.Send delivers to it,
		// including the OnTriggerEnter that the hit command causes.
		Rabbit = Make("Rabbit", null, typeof(rabbit), typeof(End_Game_Buttons), typeof(gui), typeof(sounds), typeof(groundhit), typeof(CharacterController), typeof(Animation));
		Rabbit.tag = "Player";
		Rabbit.transform.position = new Vector3(-2.2f, 15.2f, -105.9f);
		Rabbit.transform.eulerAngles = new Vector3(0, 60, 0);
		Make("rabbit01", Rabbit, typeof(Renderer)).renderer.material = bunnyMaterials[0];
		// Outfit children with no components, each registered by name in objects.
		foreach (string outfit in new[] { "indyhat2", "army_cap", "bow_for_pink_bunny", "skirt_for_pink_bunny", "ninja_hat_hollow", "pumpkin", "santa_hat", "red_skirt", "girl2_hair" })
			Make(outfit, Rabbit);
		Make("Left_Shoe", Rabbit, typeof(Renderer)).renderer.material = new Material("red", curved);
		GameObject rightShoe = Make("Right_Shoe", Rabbit, typeof(Renderer));
		rightShoe.renderer.material = new Material("shoe", curved);
		Make("Right_Shoe_Tread", rightShoe, typeof(Renderer)).renderer.material = new Material("tread", curved);
		// The inner Make returns the new Shield object, which becomes the parent of shield. Both
		// names go into objects.
		Make("shield", Make("Shield", Rabbit));
		Make("WLObjOwl", Make("Owl", Rabbit), typeof(Renderer));
		var bunny = Rabbit.GetComponent<rabbit>();
		// Split(' ') keeps empty entries, so the pieces of MissionCodes must join with exactly one
		// space each, as they do. The split gives 87 codes, 29 sets of three. Missions gets an
		// array of the same length, filled with nulls.
		bunny.Missions_Code = MissionCodes.Split(' ');
		bunny.Missions = new string[bunny.Missions_Code.Length];
		Clips(bunny);
		Rabbit.GetComponent<sounds>().PlayerPos = Rabbit;
		Clips(Rabbit.GetComponent<sounds>());

		// Black_Rabbit starts at the same height as Rabbit, 3.34 further along negative z (-109.24
		// against -105.9), at x 0.
		GameObject blackRabbit = Make("Black_Rabbit", null, typeof(bear), typeof(CharacterController), typeof(Animation));
		blackRabbit.transform.position = new Vector3(0, 15.2f, -109.2409f);

		EasyTouch = Make("EasyTouch", null, typeof(SwipeJS));
		var swipe = EasyTouch.GetComponent<SwipeJS>();
		(swipe.Rabbit, swipe.Bear, swipe.MainCam, swipe.Shine_Light, swipe.carrot_coin_30) = (Rabbit, blackRabbit, cam, shineLight, carrot);
		// The three lane x positions, -2.5, 0 and 2.5. The same values are given to coinpos.
		swipe.RabbitPos = new[] { -2.5f, 0, 2.5f };
		swipe.coinpos = new[] { -2.5f, 0, 2.5f };
		swipe.tweenSpeed = 0.2f;
		Clips(swipe);

		// The user interface: each panel with its labels and buttons.
		GameObject home = Make("Home_Panel");
		Make("Button_Screen", home);
		Make("Tap_to_Play", home);
		Make("Leaf_Top", home).transform.position = new Vector3(0, -0.86f, 0);
		Make("Leaf_Bottom", home).transform.position = new Vector3(0, -0.86f, 0);
		Make("Background_Menu", home);

		GameObject game = Make("Game_Panel");
		Labels(game, "Game_Score", "Game_Carrots", "Mission_Multiplier", "Shield_Counter", "Owl_Counter");
		Make("Shoe_Progress", game, typeof(UISlider));
		foreach (string sprite in new[] { "Shoe_Sprite", "Magnet_Sprite", "Starx2_Sprite", "Owl_Sprite" }) Make(sprite, game, typeof(UISprite));
		// gui.Score gets the Game_Carrots label, read from objects right after Labels registered
		// it.
		Rabbit.GetComponent<gui>().Score = objects["Game_Carrots"].GetComponent<UILabel>();

		GameObject end = Make("Game_End", null, typeof(UIPanel), typeof(Game_Buttons));
		Labels(end, "Carrots_Label", "Label Score", "Label BestScore", "End_Label_Carrots", "End_Label_Hearts");
		foreach (string item in new[] { "Background_Play", "Background_Home", "End_Shop_Button", "Fence", "FB_Panel" }) Make(item, end);
		Make("WoodPanel");

		GameObject saveMe = Make("Save_Me_Panel", null, typeof(save_me));
		GameObject saveButton = Make("Button_Save_me", saveMe);
		saveButton.transform.position = new Vector3(0, 1.4f, 0);
		Labels(saveButton, "Hearts_Available", "Hearts_Needed");
		// save_me receives the SwipeJS component itself, not the EasyTouch object.
		saveMe.GetComponent<save_me>().EasyTouchObj = swipe;

		GameObject missions = Make("Missions_Panel");
		Labels(missions, "Mission_Set_Top", "Mission_Score_Multiplier");
		for (int i = 1; i <= 3; i++)
		{
			// For i = 2 this makes Missions_Mission_2_Line_1, Missions_Mission_2_Line_2,
			// Mission_Checkbox_2_label and MissionPart2Price. The checkbox object below is named
			// Missions_Checkbox_2.
			Labels(missions, "Missions_Mission_" + i + "_Line_1", "Missions_Mission_" + i + "_Line_2", "Mission_Checkbox_" + i + "_label", "MissionPart" + i + "Price");
			Make("Missions_Checkbox_" + i, missions, typeof(UICheckbox));
			Make("MissionPart" + i + "Button", missions, typeof(UIButton));
		}

		GameObject shop = Make("Shop_Panel");
		Labels(shop, "Boosts_Button", "Stores_Button", "Shop_Label_Hearts", "Shop_Label_Carrots", "Shop_Label_Shields", "Shop_Label_Owls");
		GameObject boosts = Make("Drag_Panel_Boosts", shop);
		foreach (string boost in new[] { "Sneaker", "Magnet", "Multi", "Owl" })
		{
			// Each boost gets three objects. For Sneaker they are SneakerSlider, SneakerPrice and
			// SneakerButton.
			Make(boost + "Slider", boosts, typeof(UISlider));
			Labels(boosts, boost + "Price");
			Make(boost + "Button", boosts, typeof(UIButton));
		}
		GameObject store = Make("Drag_Panel_Store", shop);
		Make("Drag_Panel_Store_Grid", store, typeof(UIGrid));
		Make("coinsx2_buy_button", store, typeof(UIButton));

		GameObject bunnies = Make("Bunny_Panel");
		Labels(bunnies, "Char_Label_Carrots", "Character_Label_Line_1", "Character_Label_Line_2");
		GameObject priceSlot = Make("Background_Price_Slot", bunnies, typeof(UISprite));
		Labels(priceSlot, "Label_Character_Price");
		Make("Carrot_Bunny_Panel", priceSlot, typeof(UISprite));
		GameObject halloween = Make("Special_Bunny_Halloween", bunnies), santa = Make("Special_Bunny_Santa", bunnies);
		Make("Pumpkin_Bunny_Panel", halloween, typeof(UISprite));
		Make("Pumpkin_Small", halloween, typeof(UISprite));
		Make("SantaHat_Bunny_Panel", santa, typeof(UISprite));
		Make("SantaHat_Small", santa, typeof(UISprite));

		GameObject options = Make("Options_Panel");
		foreach (string box in new[] { "Checkbox_Music", "Checkbox_Sound", "Checkbox_Tutorial" }) Make(box, options, typeof(UICheckbox));
		Make("Friends_Panel");
		Make("Leaderboard_Panel");

		GameObject note = Make("Notification_Object"), noteLong = Make("Notification_Object_Long");
		note.transform.position = noteLong.transform.position = new Vector3(0, 1.2f, 0);
		Labels(note, "Notification_Label1", "Notification_Label2");
		Labels(noteLong, "Notification_Label1_Long", "Notification_Label2_Long");

		// Tutorial_Swipe_Down gets no script, while the other three tutorial objects each carry
		// one.
		Make("Tutorial_Finger_Sprite_Right", Make("Tutorial_Swipe_Right", null, typeof(tutorial_swipe_right)));
		Make("Tutorial_Finger_Sprite_Left", Make("Tutorial_Swipe_Left", null, typeof(tutorial_swipe_left)));
		Make("Tutorial_Finger_Sprite_Down", Make("Tutorial_Swipe_Down"));
		Make("Tutorial_Finger_Sprite_UP", Make("Tutorial_Swipe_UP", null, typeof(tutorial_swipe_up)));

		// The treasure chest and its six rewards, in the order AnimateChest numbers them.
		GameObject chestObject = Make("chest", null, typeof(chest), typeof(Animation));
		chestObject.transform.position = new Vector3(-3, 0.5f, -199);
		// The chest is scaled to one thousandth of its size.
		chestObject.transform.localScale = new Vector3(0.001f, 0.001f, 0.001f);
		var treasure = chestObject.GetComponent<chest>();
		treasure.Rewards_name = new[] { "PUMPKIN", "SHIELD", "HEART", "OWL", "CARROTS", "SANTA HAT" };
		treasure.Rewards = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			// Replace removes the space, so SANTA HAT gives Reward_SANTAHAT. The other rewards
			// keep their names, for example Reward_HEART.
			treasure.Rewards[i] = Make("Reward_" + treasure.Rewards_name[i].Replace(" ", ""), null, typeof(Animation));
			treasure.Rewards[i].transform.position = new Vector3(-3, 1, -199);
		}
		// Six zero vectors each for position and scale, one pair per reward.
		treasure.Rewards_transform_position = new Vector3[6];
		treasure.Rewards_transform_scale = new Vector3[6];
		(treasure.MainCam, treasure.Rabbit) = (cam, bunny);

		// Scene decor.
		Make("background3", null, typeof(jungle_background)).transform.eulerAngles = new Vector3(0, 270, 0);
		Make("bord_left", null, typeof(bord)).GetComponent<bord>().type = 1;
		Make("bord_right", null, typeof(bord)).GetComponent<bord>().type = 2;
		Make("heart", null, typeof(heart));
		Make("rabbittest", null, typeof(rabbittest), typeof(Animation));

		GameObject anchor = Make("Anchor", null, typeof(Home_Panel_Buttons));
		var buttons = anchor.GetComponent<Home_Panel_Buttons>();
		buttons.BoostPrice = new[] { 1000, 2500, 5000, 10000, 25000, 50000 };
		(buttons.mat1, buttons.mat2, buttons.mat3, buttons.mat4) = (bunnyMaterials[0], bunnyMaterials[1], bunnyMaterials[2], bunnyMaterials[3]);
		(buttons.mat5, buttons.mat6, buttons.mat7, buttons.mat8) = (bunnyMaterials[4], bunnyMaterials[5], bunnyMaterials[6], bunnyMaterials[7]);
		treasure.Anchor = buttons;

		// One frame, so every active script in the scene has had Awake and Start before Run gets
		// its first command. Step repeats its start loop, so scripts added during Awake or Start
		// are also started in this frame.
		Engine.Step();
	}

	/// <summary>
	/// Make works like Child but also registers the name. TryAdd keeps the first object of each
	/// name, so a later object with the same name can only be reached through GameObject.Find.
	/// </summary>
	GameObject Make(string name, GameObject parent = null, params Type[] components)
	{
		GameObject go = Child(name, parent, components);
		objects.TryAdd(name, go);
		return go;
	}

	/// <summary>
	/// Sets the parent first, then adds the components in the order given. Unlike Make it registers
	/// nothing in objects.
	/// </summary>
	static GameObject Child(string name, GameObject parent, params Type[] components)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		foreach (Type type in components) go.AddComponent(type);
		return go;
	}

	// A prefab: made an asset once its children are in.
	GameObject Prefab(string name, string tag, params Type[] components)
	{
		GameObject go = Child(name, null, components);
		go.tag = tag;
		// This check runs after the components are added, so only a prefab given a collider type
		// gets a trigger. Shine_Light, which has no collider, is skipped.
		if (go.GetComponent<Collider>() != null) go.GetComponent<Collider>().isTrigger = true;
		prefabs.Add(go);
		return go;
	}

	void Labels(GameObject parent, params string[] names)
	{
		foreach (string name in names) Make(name, parent, typeof(UILabel));
	}

	/// <summary>
	/// Always adds a new BoxCollider, which is why Hit calls it only when the object has no
	/// Collider yet.
	/// </summary>
	static void Trigger(GameObject go) => go.AddComponent<BoxCollider>().isTrigger = true;

	// Every sound field of a script gets a placeholder clip named after the field.
	static void Clips(Component script)
	{
		// GetFields with no flags returns only public fields, inherited ones included. A
		// non-public AudioClip field is left as it was.
		foreach (FieldInfo field in script.GetType().GetFields())
			if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip(field.Name));
	}

	// One command of the player or of the engine's input; see README.
	public void Run(string line)
	{
		// Trim and RemoveEmptyEntries treat runs of spaces as one, so "  wait   2 " parses as the
		// words wait and 2.
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// rest holds every word after the first; only show uses it.
		string rest = string.Join(" ", words, 1, words.Length - 1);
		switch (words[0])
		{
			// InvariantCulture makes "0.5" parse with a dot in any locale. Seconds become frames
			// at 60 a second, rounded. For example, wait 0.5 runs 30 Steps, wait 0.01 rounds 0.6
			// up to 1 Step, and a negative time runs none.
			case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
				for (int i = 0; i < Math.Round(seconds * 60); i++) Engine.Step();
				return;
			// Enum.TryParse here is case-sensitive and also accepts numeric text. A value of None
			// is refused, so that command falls through to the unknown command message.
			case "swipe" when words.Length == 2 && Enum.TryParse(words[1], out Gesture.SwipeType direction) && direction != Gesture.SwipeType.None:
				EasyTouch.SendMessage("On_SwipeEnd", new Gesture { swipe = direction });
				return;
			case "doubletap" when words.Length == 1:
				EasyTouch.SendMessage("On_DoubleTap", new Gesture());
				return;
			case "send" when words.Length >= 3:
				// The last word is the message and every word between is the object name, so names
				// with spaces work. For "send Label BestScore NAME", the object is Label BestScore
				// and the message is NAME. A missing object prints a line from Named and sends
				// nothing.
				Named(string.Join(" ", words, 1, words.Length - 2))?.SendMessage(words[^1]);
				return;
			// bool.TryParse accepts true or false in any letter case. The checkbox is set only
			// when its object is active and has a UICheckbox; otherwise a line is printed.
			case "check" when words.Length >= 3 && bool.TryParse(words[^1], out bool state):
				GameObject box = Named(string.Join(" ", words, 1, words.Length - 2));
				if (box == null) return;
				if (!box.active || box.GetComponent<UICheckbox>() == null) Console.WriteLine(box.name + " is not a checkbox on an open panel");
				else box.GetComponent<UICheckbox>().isChecked = state;
				return;
			case "hit" when words.Length >= 2:
				// The tag defaults to Untagged and is used only when Hit has to make a new object.
				Hit(words[1], words.Length > 2 ? words[2] : "Untagged");
				return;
			case "show" when words.Length >= 2:
				Show(Named(rest));
				return;
			case "quit":
				// Raises Application.quitting, which sets Program's flag, so its loop ends once
				// this command returns.
				Application.Quit();
				return;
		}
		// Reached by any command word not listed above, and by any case whose when clause fails,
		// such as "doubletap now" or "wait x".
		Console.WriteLine("unknown command: " + line.Trim());
	}

	GameObject Named(string name)
	{
		// Tries the map first, then GameObject.Find when the name is absent or its map entry
		// compares equal to null. Both misses print a line and return null, which every caller
		// checks.
		if (!objects.TryGetValue(name, out GameObject go) || go == null) go = GameObject.Find(name);
		if (go == null) Console.WriteLine("no object named " + name);
		return go;
	}

	// The physics engine's part: the rabbit touches the named object, or a new one at the rabbit.
	void Hit(string name, string tag)
	{
		GameObject other = GameObject.Find(name);
		if (other == null)
		{
			// An object made here has no scripts, sits at the rabbit's position and is never
			// registered in objects.
			other = new GameObject(name) { tag = tag };
			other.transform.position = Rabbit.transform.position;
		}
		// Touch passes each object the other's collider, so the other object is given a trigger
		// BoxCollider when it has none.
		if (other.GetComponent<Collider>() == null) Trigger(other);
		// Sends OnTriggerEnter to every script on Rabbit and on the other object, each with the
		// other's collider.
		Engine.Touch(Rabbit, other);
	}

	static void Show(GameObject go)
	{
		if (go == null) return;
		// Prints one line, adding a field for each widget the object carries. For example, a
		// ticked checkbox on an active object prints "Checkbox_Music: active checked=true", and
		// slider values always print with a dot.
		string line = go.name + ": " + (go.active ? "active" : "inactive");
		if (go.GetComponent<UILabel>() is UILabel label) line += " text=\"" + label.text + "\"";
		if (go.GetComponent<UICheckbox>() is UICheckbox box) line += " checked=" + (box.isChecked ? "true" : "false");
		if (go.GetComponent<UISlider>() is UISlider slider) line += " value=" + slider.sliderValue.ToString(CultureInfo.InvariantCulture);
		if (go.GetComponent<UIButton>() is UIButton button) line += " enabled=" + (button.isEnabled ? "true" : "false");
		Console.WriteLine(line);
	}
}
