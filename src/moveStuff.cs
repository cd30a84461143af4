/*
 * Drives a scrolling track made of prefab segments and bends the view through curved-shader
 * materials. Start looks up the shaders, lays out the opening track, scans every prefab for animal
 * children and caches all materials. While the game is playing and not paused, Update grows the
 * speed and curve, slides tagged objects toward negative z and destroys them past set limits. Each
 * time a "Prefab"-tagged segment falls behind, it is replaced one gap behind the last segment,
 * chosen by a normal, tutorial, tunnel, water or random-parts mode held in Global flags and this
 * class's counters. SetHeart then turns placeholder cubes into pickups.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class moveStuff : MonoBehaviour
{
	public GameObject hippo;
	public GameObject lion;
	public GameObject zebra;
	public GameObject elephant;
	public GameObject wagon;
	public GameObject wagon2;
	public GameObject wagon3;
	/// <summary>
	/// Read by fixed indices (10–12 and 100 at start, 32–35 and 60–68 for water, 59, 72–84 for
	/// tunnels, 89–93 for the tutorial, 101–118 and from 130 for random parts), so the array must
	/// reach past 138.
	/// </summary>
	public GameObject[] Prefabs;
	public GameObject[] temp;
	public GameObject StarX2;
	public GameObject Shoe;
	public GameObject Magnet;
	public GameObject Chest;
	public GameObject Shine_Light;
	public GameObject MainCam;
	/// <summary>
	/// Parallel to Prefabs and filled by changePrefabs: 0 none, 1 lion, 2 elephant, 3 hippo, 4
	/// zebra, 5 crocodile, 6 rhino; PlayAnimalSound maps the same codes to clips. It is written by
	/// index, not resized, so it must be at least as long as Prefabs.
	/// </summary>
	public int[] animals;
	private int rndNr;
	/// <summary>
	/// Length of one segment along z; segments are placed and recycled at multiples of it.
	/// </summary>
	private float gap = 11.72f;
	/// <summary>
	/// Position of the current segment within its group: 0–4 in normal mode, 0–3 in the tutorial.
	/// It starts at -1 so the first increment gives 0.
	/// </summary>
	private int parts;
	private int curPrefab = 49;
	/// <summary>
	/// Group index for normal mode; a segment is rndPrefab * 4 + parts. The initial 2 means the
	/// first normal recycle (parts 0) spawns Prefabs[8].
	/// </summary>
	private int rndPrefab = 2;
	private int rndAnimal;
	private GameObject tempBase;
	/// <summary>
	/// Number of mine-wagon segments still to place in a tunnel.
	/// </summary>
	private int WagonMode;
	private Material[] AllObjects;
	/// <summary>
	/// Held as object and compared with RuntimeServices.EqualityOperator; ChangeShoeShader casts it
	/// back to Shader.
	/// </summary>
	private object Curved;
	private object CurvedAlpha;
	/// <summary>
	/// Toggles so water segments alternate between a 60/61 piece and a 62-and-up piece.
	/// </summary>
	private bool nextWaterRandom;
	private int WaterAmount;
	private int TunnelAmount;
	private bool SwitchOver;
	/// <summary>
	/// Each Switch flag is set when the normal branch enters a mode and has already spawned its
	/// entry segment, so that mode's own branch skips the same recycle; the dangling else clears
	/// the flag on that pass.
	/// </summary>
	private bool SwitchToTunnel;
	private bool SwitchToWater;
	private bool SwitchToRandom;
	private int RandomPart;
	private int RandomPartAmount = 50;
	private GameObject Anchor;
	public AudioClip mine_wagon_rolling;
	public AudioClip elephant_sound;
	public AudioClip elephant_water;
	public AudioClip lion_sound;
	public AudioClip zebra_sound;
	public AudioClip crocodile_sound;
	public AudioClip hippo_sound;
	public AudioClip rhino_sound;
	private Material red_mat;
	private Material tread_mat;
	private Material shoe_mat;
	private Shader Diffuse;
	public GameObject new_coin;
	/// <summary>
	/// Curve oscillators: each value moves by its speed times bendspeed and turns around at its max
	/// times bendspeed, so bendspeed scales both rate and amplitude.
	/// </summary>
	private float xbendspeed = 0.07f;
	private float xbend = 0.1f;
	private int xbendmax = 30;
	private float ybendspeed = 0.1f;
	private float ybend = 0.1f;
	private int ybendmax = 45;
	private float distancespeed = 0.2f;
	private float distance = 100.1f;
	private int distancemax = 40;
	private int distancemin = -40;
	private float bendspeed = 0.3f;
	public GameObject[] objects;
	public GameObject obj;
	public GameObject[] objectsSpecial;
	public GameObject objSpecial;
	public GameObject[] objectsSCS;
	public GameObject objSCS;
	public GameObject[] objectsSCMoveLeft;
	public GameObject objSCSML;
	public GameObject[] objectsSCMoveRight;
	public GameObject objSCSMR;
	public GameObject[] objectsSC;
	public GameObject objSC;
	/// <summary>
	/// Order matters: the shaders must be found before getShader and setShader compare materials
	/// against them, and the opening track is placed before animals are scanned.
	/// </summary>
	public virtual void  Start ()
	{
		Curved = Shader.Find("Curved/Renegade");
		CurvedAlpha = Shader.Find("Curved/AlphaBlend");
		Diffuse = Shader.Find("Mobile/VertexLit");
		if (Diffuse == null) Debug.Log("No Diffuse shader Found"); else Debug.Log("Diffuse Shader Found");
		Anchor = GameObject.Find("Anchor");
		MainCam = GameObject.Find("Main Camera");
		Application.targetFrameRate = 60;
		StartPrefabs();
		// Also reset by StartPrefabs; this keeps the first recycle at parts 0 even on the tutorial
		// path.
		parts =  - 1;
		changePrefabs();
		Global.Tunnel = false;
		getShader();
	}
	
	/// <summary>
	/// PlayerPrefs "Tutorial" defaults to 1, so a player with no saved value starts in the tutorial
	/// at curPrefab 89.
	/// </summary>
	public virtual void  StartPrefabs ()
	{
		parts =  - 1;
		if (PlayerPrefs.GetInt("Tutorial", 1) == 1) Global.Tutorial = true; else Global.Tutorial = false;
		if (Global.Tutorial) {
			curPrefab = 89;
			parts =  - 1;
		}
		// The base piece is created only once; MoveCamera destroys it after the camera move.
		if (tempBase == null) tempBase = (GameObject) Instantiate(Prefabs[100], new Vector3(-0.75f, 0, - gap * 2), Quaternion.identity);
		// Seven segments at z 0 to 6 * gap; Update places every replacement at gap * 6 + offset,
		// one gap behind the last of these.
		Instantiate(Prefabs[10], new Vector3(-0.75f, 0, 0), Quaternion.identity);
		Instantiate(Prefabs[11], new Vector3(-0.75f, 0, gap), Quaternion.identity);
		Instantiate(Prefabs[12], new Vector3(-0.75f, 0, gap * 2), Quaternion.identity);
		Instantiate(Prefabs[11], new Vector3(-0.75f, 0, gap * 3), Quaternion.identity);
		Instantiate(Prefabs[10], new Vector3(-0.75f, 0, gap * 4), Quaternion.identity);
		Instantiate(Prefabs[12], new Vector3(-0.75f, 0, gap * 5), Quaternion.identity);
		Instantiate(Prefabs[12], new Vector3(-0.75f, 0, gap * 6), Quaternion.identity);
	}
	
	/// <summary>
	/// Names must be at least seven characters long, or Substring throws. Names starting with
	/// "prefab9" get Prefabs[72]; any other gets 12 + Random.value * 4 truncated, normally 12–15.
	/// </summary>
	public virtual void  PlacePrefab ( Vector3 pos, GameObject current )
	{
		bool keep = false;
		if (current.name.Substring(0, 7) == "prefab9") {
			keep = true;
			Debug.Log("DONT REPLACE !");
		}
		if (!keep) Instantiate(Prefabs[(int) (12 + UnityEngine.Random.value * 4)], pos, Quaternion.identity); else Instantiate(Prefabs[72], pos, Quaternion.identity);
	}
	
	/// <summary>
	/// Sets WaitForCam for the duration. It tweens this object's rotation to 28° on x and its
	/// position to (0, 18, -81.5) over 3.8 s, then waits 4 s so the tween is done before the base
	/// piece is removed.
	/// </summary>
	public virtual IEnumerator  MoveCamera ()
	{
		Global.WaitForCam = true;
		// Boo Hash serves as the LeanTween option table holding only the easing type.
		Hash rotateArgs = new Hash();
		rotateArgs.Add("ease", LeanTweenType.easeOutSine);
		LeanTween.rotate(gameObject, new Vector3(28, 0, 0), 3.8f, rotateArgs);
		Hash moveArgs = new Hash();
		moveArgs.Add("ease", LeanTweenType.easeOutSine);
		LeanTween.move(gameObject, new Vector3(0, 18, - 81.5f), 3.8f, moveArgs);
		yield return new WaitForSeconds(4);
		Destroy(tempBase);
		Global.WaitForCam = false;
	}
	
	/// <summary>
	/// Each prefab is briefly instantiated at the origin so its children can be searched by name.
	/// Checks run in fixed order, so when several animals are present the later one wins (a rhino
	/// overrides a crocodile).
	/// </summary>
	public virtual void  changePrefabs ()
	{
		for (int i = 0; i < Prefabs.Length; i++) {
			GameObject instance = (GameObject) Instantiate(Prefabs[i], new Vector3(0, 0, 0), Quaternion.identity);
			Transform oldCoin = instance.transform.Find("coin_carrot_30");
			Transform lionPart = instance.transform.Find("LION");
			Transform elephantPart = instance.transform.Find("ELEPHANT");
			Transform hippoPart = instance.transform.Find("HIPPOPOTAMUS");
			Transform zebraPart = instance.transform.Find("ZEBRA");
			Transform crocodilePart = instance.transform.Find("CROCODILE");
			Transform rhinoPart = instance.transform.Find("RHINOCEROS");
			if (oldCoin != null) Debug.Log(RuntimeServices.op_Addition("Old Coin in ", Prefabs[i].name));
			if (lionPart != null) animals[i] = 1;
			if (elephantPart != null) animals[i] = 2;
			if (hippoPart != null) animals[i] = 3;
			if (zebraPart != null) animals[i] = 4;
			if (crocodilePart != null) animals[i] = 5;
			if (rhinoPart != null) {
				animals[i] = 6;
				Debug.Log(RuntimeServices.op_Addition("Rhino found in:", i.ToString()));
			}
			// Destroy is deferred to the end of the frame, so these copies exist until then.
			Destroy(instance);
		}
	}
	
	/// <summary>
	/// Pushes the curve offset and distance into every cached material using either curved shader.
	/// AllObjects must already be filled by getShader; Update calls this every playing frame.
	/// </summary>
	public virtual void  setShader ( Vector4 vector, float Distance )
	{
		for (int i = 0; i < AllObjects.Length; i++) {
			if (RuntimeServices.EqualityOperator(AllObjects[i].shader, Curved)) {
				AllObjects[i].SetVector("_QOffset", vector);
				AllObjects[i].SetFloat("_Dist", Distance);
			}
			if (RuntimeServices.EqualityOperator(AllObjects[i].shader, CurvedAlpha)) {
				AllObjects[i].SetVector("_QOffset", vector);
				AllObjects[i].SetFloat("_Dist", Distance);
			}
		}
	}
	
	public virtual void  getShader ()
	{
		Shader renegadeShader = Shader.Find("Renegade/Diffuse");
		// FindObjectsOfTypeAll also returns loaded materials not used in the scene, so asset
		// materials get the curve too.
		AllObjects = Resources.FindObjectsOfTypeAll(typeof(Material)) as Material[];
		if (renegadeShader != null) Debug.Log("Found Renegade/Diffuse Shader"); else Debug.Log("Found Nothing :(");
		for (int i = 0; i < AllObjects.Length; i++) {
			// If several materials share one of these names, the last one in the array is kept.
			if (AllObjects[i].name == "red") red_mat = AllObjects[i];
			if (AllObjects[i].name == "tread") tread_mat = AllObjects[i];
			if (AllObjects[i].name == "shoe") shoe_mat = AllObjects[i];
			// Resets the curve to a flat start (_Dist 100, zero offset) before Update begins
			// bending.
			if (AllObjects[i].name != null) if (RuntimeServices.EqualityOperator(AllObjects[i].shader, CurvedAlpha) || RuntimeServices.EqualityOperator(AllObjects[i].shader, Curved)) {
				AllObjects[i].SetFloat("_Dist", 100);
				AllObjects[i].SetVector("_QOffset", new Vector4(0, 0, 0, 0));
			}
		}
	}
	
	/// <summary>
	/// true swaps the three cached shoe materials to the vertex-lit shader, so they stop following
	/// the curve; false puts them back on the curved shader. getShader must have found all three,
	/// or this throws.
	/// </summary>
	public virtual void  ChangeShoeShader ( bool onoroff )
	{
		if (onoroff) {
			Debug.Log("Changed Shader to on");
			red_mat.shader = Diffuse;
			tread_mat.shader = Diffuse;
			shoe_mat.shader = Diffuse;
		} else {
			Debug.Log("Changed Shader to off");
			red_mat.shader = (Shader) Curved;
			tread_mat.shader = (Shader) Curved;
			shoe_mat.shader = (Shader) Curved;
		}
	}
	
	/// <summary>
	/// All movement is per frame, not scaled by time, so speeds depend on the 60 fps target set in
	/// Start.
	/// </summary>
	public virtual void  Update ()
	{
		if (Global.GameMode == Global.PLAYING && !Global.Pauze) {
			// At 1.5e-5 per frame speedup reaches its 0.2 cap after about 13,333 frames (about 222
			// s at 60 fps); bendspeed climbs from 0.3 to 1 in 17,500 frames.
			Global.speedup += 1.5E-05f;
			bendspeed += 4E-05f;
			if (Global.speedup > 0.2f) Global.speedup = 0.2f;
			if (bendspeed > 1) bendspeed = 1;
			xbend += xbendspeed * bendspeed;
			// The direction flips only once xbend is outside ±30 * bendspeed, so it can overshoot
			// by one step before turning back.
			if (xbend > xbendmax * bendspeed || xbend < - (xbendmax * bendspeed)) xbendspeed =  - xbendspeed;
			ybend += ybendspeed * bendspeed;
			if (ybend > ybendmax * bendspeed || ybend < - (ybendmax * bendspeed)) ybendspeed =  - ybendspeed;
			distance += distancespeed * bendspeed;
			// distance swings about 100, between 100 - 40 * bendspeed and 100 + 40 * bendspeed.
			if (distance > 100 + distancemax * bendspeed || distance < 100 + distancemin * bendspeed) distancespeed =  - distancespeed;
			setShader(new Vector4(xbend, ybend, 0, 0), distance);
			// Runs after this frame's increment, so while DeadTimer is positive the speed stays at
			// 0 and it counts down once per frame.
			if (Global.DeadTimer > 0) {
				Global.DeadTimer--;
				Global.speedup = 0;
			}
			// Objects tagged moveObject travel 0.3 + speedup per frame, faster than the 0.2344 +
			// speedup segments, and are destroyed below -9 * gap (about -105.5).
			objects = GameObject.FindGameObjectsWithTag("moveObject");
			for (int i = 0; i < objects.Length; i++) {
				Vector3 position = objects[i].transform.position;
				position.z = objects[i].transform.position.z - (0.3f + Global.speedup);
				objects[i].transform.position = position;
				if (objects[i].transform.position.z < - gap * 9) Destroy(objects[i]);
			}
			objectsSpecial = GameObject.FindGameObjectsWithTag("moveScenerySpecial");
			for (int i = 0; i < objectsSpecial.Length; i++) {
				Vector3 position = objectsSpecial[i].transform.position;
				position.z = objectsSpecial[i].transform.position.z - (0.2344f + Global.speedup);
				objectsSpecial[i].transform.position = position;
				if (objectsSpecial[i].transform.position.z < - gap * 9) Destroy(objectsSpecial[i]);
			}
			// Coins are moved here only while OnOwl, at a fixed 0.7032 (three times the base
			// segment step) with no speedup.
			if (Global.OnOwl) {
				objectsSCS = GameObject.FindGameObjectsWithTag("moveCoin");
				for (int i = 0; i < objectsSCS.Length; i++) {
					Vector3 position = objectsSCS[i].transform.position;
					position.z = objectsSCS[i].transform.position.z - 0.7032f;
					objectsSCS[i].transform.position = position;
					if (objectsSCS[i].transform.position.z < - gap * 9) Destroy(objectsSCS[i]);
				}
			}
			objectsSCMoveLeft = GameObject.FindGameObjectsWithTag("moveLeft");
			for (int i = 0; i < objectsSCMoveLeft.Length; i++) {
				// Side-moving objects must have a parent; they start sliding once the parent is
				// within z 50 (left, -0.08 per frame) or z 35 (right, +0.1), and are removed past
				// x ±10.
				if (objectsSCMoveLeft[i].transform.parent.position.z < 50) {
					Vector3 position = objectsSCMoveLeft[i].transform.position;
					position.x = objectsSCMoveLeft[i].transform.position.x - 0.08f;
					objectsSCMoveLeft[i].transform.position = position;
				}
				if (objectsSCMoveLeft[i].transform.position.x < - 10) Destroy(objectsSCMoveLeft[i]);
			}
			objectsSCMoveRight = GameObject.FindGameObjectsWithTag("moveRight");
			for (int i = 0; i < objectsSCMoveRight.Length; i++) {
				if (objectsSCMoveRight[i].transform.parent.position.z < 35) {
					Vector3 position = objectsSCMoveRight[i].transform.position;
					position.x = objectsSCMoveRight[i].transform.position.x + 0.1f;
					objectsSCMoveRight[i].transform.position = position;
				}
				if (objectsSCMoveRight[i].transform.position.x > 10) Destroy(objectsSCMoveRight[i]);
			}
			objectsSC = GameObject.FindGameObjectsWithTag("Prefab");
			for (int i = 0; i < objectsSC.Length; i++) {
				Vector3 position = objectsSC[i].transform.position;
				position.z = objectsSC[i].transform.position.z - (0.2344f + Global.speedup);
				objectsSC[i].transform.position = position;
				// offset is the overshoot past -gap. Example: z = -11.9 gives offset -0.18. The
				// last of seven segments is then at 5 * gap - 0.18, and the new one at 6 * gap -
				// 0.18 sits exactly one gap behind it with no seam.
				if (objectsSC[i].transform.position.z < - gap) {
					float offset = objectsSC[i].transform.position.z + gap;
					Destroy(objectsSC[i]);
					// Normal mode: segments come in groups of five; a new group 0–10 is drawn when
					// parts passes 4. After more than 200 recycles the group is forced to 11–13
					// and the counter resets.
					if (!Global.Tutorial && !Global.Tunnel && !Global.Water && !Global.RandomParts) {
						parts ++;
						Global.SpecialCounter ++;
						GameObject nextPrefab = null;
						if (parts > 4) {
							parts = 0;
							rndPrefab = (int) (UnityEngine.Random.value * 11);
							if (Global.SpecialCounter > 200) {
								rndPrefab = (int) (11 + UnityEngine.Random.value * 3);
								Debug.Log(RuntimeServices.op_Addition("Special Prefab:", (rndPrefab - 10).ToString()));
								Global.SpecialCounter = 0;
							}
							// Groups 9 (tunnel entry) and 10 (random-parts entry) are kept only
							// when a 0–2 roll is 0, about one in three; otherwise they are
							// replaced by a group from 0 to 8.
							if (rndPrefab == 9) {
								Debug.Log("Tunnel or not?");
								int tunnelRoll = (int) (UnityEngine.Random.value * 3);
								if (tunnelRoll != 0) rndPrefab = (int) (UnityEngine.Random.value * 9); else Debug.Log("Tunnel!");
							}
							if (rndPrefab == 10) {
								Debug.Log("RandomParts or not?");
								int randomRoll = (int) (UnityEngine.Random.value * 3);
								if (randomRoll != 0) rndPrefab = (int) (UnityEngine.Random.value * 9); else Debug.Log("Random Parts");
							}
						}
						// Example: group 9 at parts 3 gives 39 and starts a tunnel, and group 10
						// at parts 3 gives 43. The fifth slot (parts 4) is replaced by a random
						// 130-and-up piece.
						curPrefab = rndPrefab * 4 + parts;
						if (parts == 4) curPrefab = (int) (UnityEngine.Random.value * 9 + 130);
						// Segment 7 (group 1, parts 3) enters water one time in three with 30–90
						// water pieces; otherwise it becomes 59.
						if (curPrefab == 7) {
							int waterRoll = (int) (UnityEngine.Random.value * 3);
							if (waterRoll == 0) {
								Global.Water = true;
								SwitchToWater = true;
								WaterAmount = (int) (UnityEngine.Random.value * 60 + 30);
							} else curPrefab = 59;
						}
						if (curPrefab == 39) {
							Global.Tunnel = true;
							TunnelAmount = (int) (UnityEngine.Random.value * 60 + 30);
							SwitchToTunnel = true;
						}
						if (curPrefab == 43) {
							Global.RandomParts = true;
							RandomPartAmount = (int) (UnityEngine.Random.value * 60 + 30);
							SwitchToRandom = true;
						}
						nextPrefab = Prefabs[curPrefab];
						// Plays the segment's animal sound, if it has one, 7 s later.
						StartCoroutine(PlayAnimalSound(animals[curPrefab]));
						// Segments 17–19 (group 4, parts 1–3) also send one running animal down a
						// random lane.
						if (curPrefab == 17 || curPrefab == 18 || curPrefab == 19) {
							rndAnimal = (int) (UnityEngine.Random.value * 3);
							if (rndAnimal == 0) StartCoroutine(Button1());
							if (rndAnimal == 1) StartCoroutine(Button2());
							if (rndAnimal == 2) StartCoroutine(Button3());
						}
						Instantiate(nextPrefab, new Vector3(-0.75f, 0, gap * 6 + offset), Quaternion.identity);
					}
					// Tutorial: three filler segments (Prefabs[12]) pass, then the fourth recycle
					// advances curPrefab by one. From 89 that gives 90, 91, 92, 93 every four
					// segments.
					if (Global.Tutorial && !Global.Tunnel && !Global.Water && !Global.RandomParts) {
						parts ++;
						GameObject tutorialPrefab = null;
						if (parts > 3) {
							curPrefab ++;
							tutorialPrefab = Prefabs[curPrefab];
							parts = 0;
						} else tutorialPrefab = Prefabs[12];
						Instantiate(tutorialPrefab, new Vector3(-0.75f, 0, gap * 6 + offset), Quaternion.identity);
						// Once 93 is placed, parts is reset at 3 so it never exceeds 3; only
						// fillers follow until Global.Tutorial is cleared elsewhere.
						if (curPrefab == 93 && parts == 3) parts = 0;
					}
					// Tunnel: each recycle spends one of TunnelAmount. A draw of 11 (about one in
					// twelve) starts a run of 6–15 wagon segments (72 or 81 with a mine wagon)
					// while more than five remain; otherwise 72 + the draw gives 72–83.
					if (Global.Tunnel && !Global.Water && !Global.RandomParts) if (!SwitchToTunnel) {
						TunnelAmount --;
						if (TunnelAmount < 1) Global.Tunnel = false;
						rndPrefab = (int) (UnityEngine.Random.value * 12);
						if (rndPrefab == 11) WagonMode = (int) (UnityEngine.Random.value * 10 + 6);
						if (WagonMode > 0 && TunnelAmount > 5) {
							StartCoroutine(MineWagon());
							int wagonRoll = (int) (UnityEngine.Random.value * 2);
							if (wagonRoll == 0) curPrefab = 72;
							if (wagonRoll == 1) curPrefab = 81;
							WagonMode --;
						} else curPrefab = rndPrefab + 72;
						// The last four pieces are fixed, 81 through 84. The recycle that brings
						// the count to 0 clears Tunnel and still places one 72–83 piece; normal
						// mode then resumes with parts still at 3, so its next piece is a random
						// 130-and-up fifth.
						if (TunnelAmount == 4) curPrefab = 81;
						if (TunnelAmount == 3) curPrefab = 82;
						if (TunnelAmount == 2) curPrefab = 83;
						if (TunnelAmount == 1) curPrefab = 84;
						GameObject tunnelPrefab = Prefabs[curPrefab];
						StartCoroutine(PlayAnimalSound(animals[curPrefab]));
						Instantiate(tunnelPrefab, new Vector3(-0.75f, 0, gap * 6 + offset), Quaternion.identity);
					} else SwitchToTunnel = false;
					if (Global.Water && !Global.Tunnel && !Global.RandomParts) if (!SwitchToWater) {
						if (!nextWaterRandom) {
							nextWaterRandom = true;
							// waterSide is in 0–2, so 60 comes up about one time in four and 61
							// otherwise.
							float waterSide = UnityEngine.Random.value * 2;
							if (waterSide < 0.5f) curPrefab = 60; else curPrefab = 61;
							WaterAmount --;
						} else {
							curPrefab = (int) (UnityEngine.Random.value * 6 + 62);
							nextWaterRandom = false;
							WaterAmount --;
						}
						GameObject waterPrefab = null;
						// The last four water pieces are fixed, 32–35, and the final one clears
						// Global.Water.
						if (WaterAmount == 4) curPrefab = 32;
						if (WaterAmount == 3) curPrefab = 33;
						if (WaterAmount == 2) curPrefab = 34;
						if (WaterAmount == 1) {
							curPrefab = 35;
							Global.Water = false;
						}
						waterPrefab = Prefabs[curPrefab];
						StartCoroutine(PlayAnimalSound(animals[curPrefab]));
						Instantiate(waterPrefab, new Vector3(-0.75f, 0, gap * 6 + offset), Quaternion.identity);
					} else SwitchToWater = false;
					if (Global.RandomParts && !Global.Water && !Global.Tunnel) if (!SwitchToRandom) {
						// Random parts run in cycles of a 130-and-up piece and then a 101–117
						// piece. Piece 117 keeps RandomPart at 2, so it is always followed by 118
						// before the cycle restarts.
						if (RandomPart == 0) curPrefab = (int) (UnityEngine.Random.value * 9 + 130);
						if (RandomPart == 1) curPrefab = (int) (UnityEngine.Random.value * 17 + 101);
						if (RandomPart == 2) curPrefab = 118;
						GameObject randomPrefab = Prefabs[curPrefab];
						StartCoroutine(PlayAnimalSound(animals[curPrefab]));
						Instantiate(randomPrefab, new Vector3(-0.75f, 0, gap * 6 + offset), Quaternion.identity);
						RandomPart ++;
						if (RandomPart > 1 && curPrefab != 117) RandomPart = 0;
						RandomPartAmount --;
						// Setting parts to 3 makes the next normal recycle a parts-4 random piece,
						// followed by a fresh group draw.
						if (RandomPartAmount < 1) {
							Global.RandomParts = false;
							parts = 3;
						}
					} else SwitchToRandom = false;
					// Runs after every recycle in any mode, so placeholder cubes in the new
					// segment are resolved at once.
					SetHeart();
				}
			}
		}
	}
	
	/// <summary>
	/// Codes match animals[]; 0 or any unknown code plays nothing after the 7 s wait.
	/// </summary>
	public virtual IEnumerator  PlayAnimalSound ( int animaltype )
	{
		yield return new WaitForSeconds(7);
		if (animaltype == 1) AudioSource.PlayClipAtPoint(lion_sound, MainCam.transform.position);
		if (animaltype == 2) AudioSource.PlayClipAtPoint(elephant_sound, MainCam.transform.position);
		if (animaltype == 3) AudioSource.PlayClipAtPoint(hippo_sound, MainCam.transform.position);
		if (animaltype == 4) AudioSource.PlayClipAtPoint(zebra_sound, MainCam.transform.position);
		if (animaltype == 5) AudioSource.PlayClipAtPoint(crocodile_sound, MainCam.transform.position);
		if (animaltype == 6) AudioSource.PlayClipAtPoint(rhino_sound, MainCam.transform.position);
	}
	
	/// <summary>
	/// Each of the four named cubes that is found gets destroyed on every path. While no power-up
	/// timer is running and no pickup from this method exists, cube1 becomes a double-star and
	/// cube2 a shoe at about 1 in 3, cube3 a magnet at 1 in 4, and cube4 a chest at 1 in 5, each
	/// with a shine light 1 unit further in z.
	/// </summary>
	public virtual void  SetHeart ()
	{
		int roll;
		GameObject cube1 = GameObject.Find("SpecialCube1");
		GameObject cube2 = GameObject.Find("SpecialCube2");
		GameObject cube3 = GameObject.Find("SpecialCube3");
		GameObject cube4 = GameObject.Find("SpecialCube4");
		// GameObject.Find returns only one active object per name, so only one cube of each number
		// is handled per call.
		if (Global.ShoeTimer == 0 && Global.MagnetTimer == 0 && Global.Starx2Timer == 0) {
			roll = 0;
			if (cube1 != null && GameObject.Find("star_x2(Clone)") == null && GameObject.Find("shoe(Clone)") == null && GameObject.Find("magnet(Clone)") == null && GameObject.Find("chest(Clone)") == null) {
				roll = (int) (UnityEngine.Random.value * 3);
				if (roll == 0) {
					Instantiate(StarX2, new Vector3(cube1.transform.position.x, cube1.transform.position.y, cube1.transform.position.z), Quaternion.Euler(0, 270, 0));
					Instantiate(Shine_Light, new Vector3(cube1.transform.position.x, cube1.transform.position.y, cube1.transform.position.z + 1), Quaternion.Euler(0, 0, 0));
					Destroy(cube1);
				} else Destroy(cube1);
			}
			if (cube2 != null && GameObject.Find("star_x2(Clone)") == null && GameObject.Find("shoe(Clone)") == null && GameObject.Find("magnet(Clone)") == null && GameObject.Find("chest(Clone)") == null) {
				roll = (int) (UnityEngine.Random.value * 3);
				if (roll == 0) {
					Instantiate(Shoe, new Vector3(cube2.transform.position.x, cube2.transform.position.y, cube2.transform.position.z), Quaternion.Euler(- 90, 0, 0));
					Instantiate(Shine_Light, new Vector3(cube2.transform.position.x, cube2.transform.position.y, cube2.transform.position.z + 1), Quaternion.Euler(0, 0, 0));
					Destroy(cube2);
				} else Destroy(cube2);
			}
			if (cube3 != null && GameObject.Find("star_x2(Clone)") == null && GameObject.Find("shoe(Clone)") == null && GameObject.Find("magnet(Clone)") == null && GameObject.Find("chest(Clone)") == null) {
				roll = (int) (UnityEngine.Random.value * 4);
				if (roll == 0) {
					Instantiate(Magnet, new Vector3(cube3.transform.position.x, cube3.transform.position.y, cube3.transform.position.z), Quaternion.Euler(180, 0, 0));
					Instantiate(Shine_Light, new Vector3(cube3.transform.position.x, cube3.transform.position.y, cube3.transform.position.z + 1), Quaternion.Euler(0, 0, 0));
					Destroy(cube3);
				} else Destroy(cube3);
			}
			if (cube4 != null && GameObject.Find("star_x2(Clone)") == null && GameObject.Find("shoe(Clone)") == null && GameObject.Find("magnet(Clone)") == null && GameObject.Find("chest(Clone)") == null) {
				roll = (int) (UnityEngine.Random.value * 5);
				if (roll == 0) {
					Instantiate(Chest, new Vector3(cube4.transform.position.x, cube4.transform.position.y, cube4.transform.position.z), Quaternion.Euler(0, 0, 0));
					Instantiate(Shine_Light, new Vector3(cube4.transform.position.x, cube4.transform.position.y, cube4.transform.position.z + 1), Quaternion.Euler(0, 0, 0));
					Destroy(cube4);
				} else Destroy(cube4);
			} else {
				if (cube1 != null) Destroy(cube1);
				if (cube2 != null) Destroy(cube2);
				if (cube3 != null) Destroy(cube3);
				if (cube4 != null) Destroy(cube4);
			}
		} else {
			if (cube1 != null) Destroy(cube1);
			if (cube2 != null) Destroy(cube2);
			if (cube3 != null) Destroy(cube3);
			if (cube4 != null) Destroy(cube4);
		}
	}
	
	/// <summary>
	/// Removes every segment and moveObject; coins, side movers and special scenery are left in
	/// place.
	/// </summary>
	public virtual void  clearPrefabs ()
	{
		GameObject[] prefabObjects = GameObject.FindGameObjectsWithTag("Prefab");
		for (int i = 0; i < prefabObjects.Length; i++) {
			Destroy(prefabObjects[i]);
		}
		GameObject[] movingObjects = GameObject.FindGameObjectsWithTag("moveObject");
		for (int i = 0; i < movingObjects.Length; i++) {
			Destroy(movingObjects[i]);
		}
	}
	
	/// <summary>
	/// Places one of three wagons at random in one of three lanes (x -2.5, 0 or 2.5) at height 8.75
	/// and z 0, turned 90° on y, then plays the rolling sound 4 s later at the camera.
	/// </summary>
	public virtual IEnumerator  MineWagon ()
	{
		GameObject mine_wagon = null;
		int rndTrack = (int) (UnityEngine.Random.value * 3);
		int rndWagon = (int) (UnityEngine.Random.value * 3);
		if (rndWagon == 0) mine_wagon = wagon;
		if (rndWagon == 1) mine_wagon = wagon2;
		if (rndWagon == 2) mine_wagon = wagon3;
		if (rndTrack == 0) Instantiate(mine_wagon, new Vector3(-2.5f, 8.75f, gap * 0), Quaternion.Euler(0, 90, 0));
		if (rndTrack == 1) Instantiate(mine_wagon, new Vector3(0, 8.75f, gap * 0), Quaternion.Euler(0, 90, 0));
		if (rndTrack == 2) Instantiate(mine_wagon, new Vector3(2.5f, 8.75f, gap * 0), Quaternion.Euler(0, 90, 0));
		yield return new WaitForSeconds(4);
		AudioSource.PlayClipAtPoint(mine_wagon_rolling, MainCam.transform.position);
	}
	
	/// <summary>
	/// Button1, Button2 and Button3 differ only in lane x: -2.5, 0 and 2.5. A 0–99 draw picks
	/// hippo, lion, zebra or elephant at 25% each. The copy is tagged moveObject so Update carries
	/// it and later destroys it.
	/// </summary>
	public virtual IEnumerator  Button1 ()
	{
		GameObject animal = null;
		rndNr = (int) (UnityEngine.Random.value * 100);
		if (rndNr < 25) animal = this.hippo;
		if (rndNr >= 25 && rndNr < 50) animal = lion;
		if (rndNr >= 50 && rndNr < 75) animal = zebra;
		if (rndNr >= 75) animal = elephant;
		GameObject animalInstance = (GameObject) Instantiate(animal, new Vector3(-2.5f, 15f, gap * 0), transform.rotation);
		animalInstance.tag = "moveObject";
		// Clip names must exist on each animal's legacy Animation component, and the animal must
		// have one, or these calls fail.
		if (animal == zebra) animalInstance.animation.Play("galop");
		if (animal == lion || animal == this.hippo) animalInstance.animation.Play("run");
		if (animal == elephant) animalInstance.animation.Play("amble");
		Quaternion rotation = animalInstance.transform.rotation;
		rotation.y = 180;
		animalInstance.transform.rotation = rotation;
		animalInstance.animation.wrapMode = WrapMode.Loop;
		// The matching call is played 9 s after spawning, at the camera position.
		yield return new WaitForSeconds(9);
		if (animal == lion) AudioSource.PlayClipAtPoint(lion_sound, MainCam.transform.position);
		if (animal == elephant) AudioSource.PlayClipAtPoint(elephant_sound, MainCam.transform.position);
		if (animal == this.hippo) AudioSource.PlayClipAtPoint(hippo_sound, MainCam.transform.position);
		if (animal == zebra) AudioSource.PlayClipAtPoint(zebra_sound, MainCam.transform.position);
	}
	
	public virtual IEnumerator  Button2 ()
	{
		GameObject animal = null;
		rndNr = (int) (UnityEngine.Random.value * 100);
		if (rndNr < 25) animal = this.hippo;
		if (rndNr >= 25 && rndNr < 50) animal = lion;
		if (rndNr >= 50 && rndNr < 75) animal = zebra;
		if (rndNr >= 75) animal = elephant;
		GameObject animalInstance = (GameObject) Instantiate(animal, new Vector3(0, 15f, gap * 0), transform.rotation);
		animalInstance.tag = "moveObject";
		if (animal == zebra) animalInstance.animation.Play("galop");
		if (animal == lion || animal == this.hippo) animalInstance.animation.Play("run");
		if (animal == elephant) animalInstance.animation.Play("amble");
		Quaternion rotation = animalInstance.transform.rotation;
		rotation.y = 180;
		animalInstance.transform.rotation = rotation;
		animalInstance.animation.wrapMode = WrapMode.Loop;
		yield return new WaitForSeconds(9);
		if (animal == lion) AudioSource.PlayClipAtPoint(lion_sound, MainCam.transform.position);
		if (animal == elephant) AudioSource.PlayClipAtPoint(elephant_sound, MainCam.transform.position);
		if (animal == this.hippo) AudioSource.PlayClipAtPoint(hippo_sound, MainCam.transform.position);
		if (animal == zebra) AudioSource.PlayClipAtPoint(zebra_sound, MainCam.transform.position);
	}
	
	public virtual IEnumerator  Button3 ()
	{
		GameObject animal = null;
		rndNr = (int) (UnityEngine.Random.value * 100);
		if (rndNr < 25) animal = this.hippo;
		if (rndNr >= 25 && rndNr < 50) animal = lion;
		if (rndNr >= 50 && rndNr < 75) animal = zebra;
		if (rndNr >= 75) animal = elephant;
		GameObject animalInstance = (GameObject) Instantiate(animal, new Vector3(2.5f, 15f, gap * 0), transform.rotation);
		animalInstance.tag = "moveObject";
		if (animal == zebra) animalInstance.animation.Play("galop");
		if (animal == lion || animal == this.hippo) animalInstance.animation.Play("run");
		if (animal == elephant) animalInstance.animation.Play("amble");
		Quaternion rotation = animalInstance.transform.rotation;
		rotation.y = 180;
		animalInstance.transform.rotation = rotation;
		animalInstance.animation.wrapMode = WrapMode.Loop;
		yield return new WaitForSeconds(9);
		if (animal == lion) AudioSource.PlayClipAtPoint(lion_sound, MainCam.transform.position);
		if (animal == elephant) AudioSource.PlayClipAtPoint(elephant_sound, MainCam.transform.position);
		if (animal == this.hippo) AudioSource.PlayClipAtPoint(hippo_sound, MainCam.transform.position);
		if (animal == zebra) AudioSource.PlayClipAtPoint(zebra_sound, MainCam.transform.position);
	}
}
