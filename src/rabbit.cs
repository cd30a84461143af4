/*
 * Drives the player rabbit through the title screen, a run, mission tracking and death. Start
 * resolves the scene objects and mission labels by name, loads the saved mission set and hides the
 * panels. PressedStart then begins a run. OnTriggerEnter reacts to obstacles, pickups and tutorial
 * markers, and hands deaths to Died. Mission progress has two layers: PlayerPrefs hold the current
 * set, three part flags and lifetime counters, while Global holds per-run counters and the active
 * slots M_Type and M_Amount (indices 1 to 3). Set_Missions fills those slots, and
 * Complete_Mission_Part moves to the next set once all three parts are ticked.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Needs a legacy Animation component on the same GameObject, used through the animation property.
/// It also needs an End_Game_Buttons component there, which Died and ShowEnd fetch with
/// GetComponent.
/// </summary>
public class rabbit : MonoBehaviour
{
    /// <summary>
    /// Scene references are private and looked up by name in Start. Several objects are found while
    /// active and deactivated right after. From then on these fields are the only way to reach
    /// them, because GameObject.Find skips inactive objects.
    /// </summary>
    private GameObject End_Game_Panel;
    private GameObject WoodPanel;
    private GameObject Home_Panel;
    private GameObject Game_Panel;
    private GameObject Save_Me_Panel;
    private GameObject BlackRabbit;
    private GameObject Save_Me;
    private GameObject MainCam;
    private GameObject Background_Play_Home;
    private GameObject Leaf_Top;
    private GameObject Leaf_Bottom;
    private GameObject Button_Save_me;
    private GameObject Shield;
    private GameObject Owl;
    private Transform OwlSpine;
    /// <summary>
    /// Cached SwipeJS component from the object named EasyTouch. With a shield active, a hit calls
    /// removeSurroundingObjects on it instead of killing the rabbit. At the end of a run its timer
    /// bars are removed.
    /// </summary>
    private SwipeJS EasyTouchObj;
    //Missions screen
    private UILabel Mission_Set_Top;
    /// <summary>
    /// Set_Missions writes the header text (set number) and the multiplier text (set plus one) into
    /// Mission_Set_Top and Mission_Score_Multiplier. Mission_Multiplier shows only the bare current
    /// set number; Start and a completed set update it.
    /// </summary>
    private UILabel Mission_Score_Multiplier;
    private UILabel Mission_Multiplier;
    /// <summary>
    /// Each mission part has a pair of labels. Set_Missions puts the whole text on Line_1 and moves
    /// overflowing trailing words to Line_2. It then sets Line_1's height according to whether any
    /// wrapping happened.
    /// </summary>
    private UILabel Missions_Mission_1_Line_1;
    private UILabel Missions_Mission_1_Line_2;
    private UILabel Missions_Mission_2_Line_1;
    private UILabel Missions_Mission_2_Line_2;
    private UILabel Missions_Mission_3_Line_1;
    private UILabel Missions_Mission_3_Line_2;
    /// <summary>
    /// Complete_Mission_Part reads these checkboxes, not the prefs, to decide that all three parts
    /// are done. Set_Missions keeps them in step with the saved Mission_Part1 to Mission_Part3
    /// flags.
    /// </summary>
    private UICheckbox Missions_Checkbox_1;
    private UICheckbox Missions_Checkbox_2;
    private UICheckbox Missions_Checkbox_3;

    /// <summary>
    /// Each part's checkbox label is hidden when that part is completed. It is shown again when the
    /// part is reset for a new set.
    /// </summary>
    private UILabel Mission_Checkbox_1_label;
    private UILabel Mission_Checkbox_2_label;
    private UILabel Mission_Checkbox_3_label;
    /// <summary>
    /// A part button is enabled while its Mission_PartN pref is 0. Completing the part disables it,
    /// and moving to a new set re-enables all three.
    /// </summary>
    private UIButton MissionPart1Button;
    private UIButton MissionPart2Button;
    private UIButton MissionPart3Button;

    /// <summary>
    /// Anchor carries the Home_Panel_Buttons component. This class uses it for every notification,
    /// for Check_Tutorial, and for Update_Mission_Skip_Price after a set is completed.
    /// </summary>
    private GameObject Anchor;
    /// <summary>
    /// Each Tutorial_Swipe_* object is the prompt shown for one direction, and the matching
    /// Tutorial_Finger_Sprite_* object is what Tutorial swings back and forth.
    /// </summary>
    private GameObject Tutorial_Swipe_Right;
    private GameObject Tutorial_Swipe_Left;
    private GameObject Tutorial_Swipe_Down;
    private GameObject Tutorial_Swipe_UP;
    private GameObject Tutorial_Finger_Sprite_Right;
    private GameObject Tutorial_Finger_Sprite_Left;
    private GameObject Tutorial_Finger_Sprite_Down;
    private GameObject Tutorial_Finger_Sprite_UP;



    //Sound Array
    public AudioClip bunny_hit_something;
    /// <summary>
    /// The public clips are set in the Unity inspector. They are played with
    /// AudioSource.PlayClipAtPoint at the main camera's position, which makes each one a one-shot
    /// sound rather than one tied to this object's AudioSource.
    /// </summary>
    public AudioClip play_game_start;
    public AudioClip show_score_after_die;
    public AudioClip black_rabbit_punch_bunny;
    public AudioClip mission_complete_and_take_bonus;
    public AudioClip bunny_fall_in_water;


    /// <summary>
    /// Found while active in Start. PressedStart hides it as its first step.
    /// </summary>
    private GameObject Tap_to_Play;


    //Missions Array
    public string[] Missions;
    /// <summary>
    /// Missions_Code stores three codes per mission set, one after another: set n (1-based) uses
    /// entries (n-1)*3 through (n-1)*3+2. Each code is a four-letter kind prefix followed by a
    /// decimal target. Missions must have the same length, because Set_Missions overwrites the
    /// matching entries with readable text.
    /// </summary>
    public string[] Missions_Code;
    /// <summary>
    /// Test_Missions increments this before use, so starting at 1 means the first call shows set 2.
    /// </summary>
    public int testMission = 1;

    /// <summary>
    /// Set_Missions and Split_Line share this field. It holds the index of the space where the
    /// current label is split. A value of 0 means no split yet, which makes Split_Line search from
    /// the end of the text.
    /// </summary>
    public int txtsplit = 0;



    /// <summary>
    /// Unity runs Start as a coroutine because it returns IEnumerator. Everything before the
    /// 0.2-second wait finds mission UI and scene objects and applies the saved mission state. Only
    /// after the wait are the game, wood and end panels deactivated, so anything inside them must
    /// be cached before that point.
    /// </summary>
    public IEnumerator Start()
    {


        //Missions Setup
        Mission_Set_Top = (UILabel)GameObject.Find("Mission_Set_Top").GetComponent(typeof(UILabel));
        // If a named object is missing or inactive, GameObject.Find returns null and the
        // GetComponent call throws, which ends Start at that point. Every later step in Start is
        // then skipped.
        Mission_Score_Multiplier = (UILabel)GameObject.Find("Mission_Score_Multiplier").GetComponent(typeof(UILabel));
        Mission_Multiplier = (UILabel)GameObject.Find("Mission_Multiplier").GetComponent(typeof(UILabel));
        Missions_Mission_1_Line_1 = (UILabel)GameObject.Find("Missions_Mission_1_Line_1").GetComponent(typeof(UILabel));
        Missions_Mission_1_Line_2 = (UILabel)GameObject.Find("Missions_Mission_1_Line_2").GetComponent(typeof(UILabel));
        Missions_Mission_2_Line_1 = (UILabel)GameObject.Find("Missions_Mission_2_Line_1").GetComponent(typeof(UILabel));
        Missions_Mission_2_Line_2 = (UILabel)GameObject.Find("Missions_Mission_2_Line_2").GetComponent(typeof(UILabel));
        Missions_Mission_3_Line_1 = (UILabel)GameObject.Find("Missions_Mission_3_Line_1").GetComponent(typeof(UILabel));
        Missions_Mission_3_Line_2 = (UILabel)GameObject.Find("Missions_Mission_3_Line_2").GetComponent(typeof(UILabel));
        Missions_Checkbox_1 = (UICheckbox)GameObject.Find("Missions_Checkbox_1").GetComponent(typeof(UICheckbox));
        Missions_Checkbox_2 = (UICheckbox)GameObject.Find("Missions_Checkbox_2").GetComponent(typeof(UICheckbox));
        Missions_Checkbox_3 = (UICheckbox)GameObject.Find("Missions_Checkbox_3").GetComponent(typeof(UICheckbox));

        // The checkboxes start cleared. Set_Missions below ticks the ones whose Mission_PartN pref
        // is 1.
        Missions_Checkbox_1.isChecked = false;
        Missions_Checkbox_2.isChecked = false;
        Missions_Checkbox_3.isChecked = false;

        Mission_Checkbox_1_label = (UILabel)GameObject.Find("Mission_Checkbox_1_label").GetComponent(typeof(UILabel));
        Mission_Checkbox_2_label = (UILabel)GameObject.Find("Mission_Checkbox_2_label").GetComponent(typeof(UILabel));
        Mission_Checkbox_3_label = (UILabel)GameObject.Find("Mission_Checkbox_3_label").GetComponent(typeof(UILabel));
        MissionPart1Button = (UIButton)GameObject.Find("MissionPart1Button").GetComponent(typeof(UIButton));
        MissionPart2Button = (UIButton)GameObject.Find("MissionPart2Button").GetComponent(typeof(UIButton));
        MissionPart3Button = (UIButton)GameObject.Find("MissionPart3Button").GetComponent(typeof(UIButton));

        //set mission start
        if (PlayerPrefs.GetInt("currentMission") == 0)
            PlayerPrefs.SetInt("currentMission", 1);

        // PlayerPrefs.GetInt returns 0 for a missing key. On a fresh install, currentMission is
        // therefore stored as 1 just above, and all three parts count as open, so their buttons
        // start enabled.
        if (PlayerPrefs.GetInt("Mission_Part1") == 0)
            MissionPart1Button.isEnabled = true;
        else
            MissionPart1Button.isEnabled = false;

        if (PlayerPrefs.GetInt("Mission_Part2") == 0)
            MissionPart2Button.isEnabled = true;
        else
            MissionPart2Button.isEnabled = false;

        if (PlayerPrefs.GetInt("Mission_Part3") == 0)
            MissionPart3Button.isEnabled = true;
        else
            MissionPart3Button.isEnabled = false;


        // Found while still active. PressedStart hides it when a run begins.
        Tap_to_Play = GameObject.Find("Tap_to_Play");



        // Builds the texts and fills Global.M_Type and M_Amount for the saved set before any run
        // starts. The trigger checks then compare against the current set's kinds and targets. The
        // second read defaults to 1, but the key was already written above.
        Set_Missions(PlayerPrefs.GetInt("currentMission", 1));
        Mission_Multiplier.text = PlayerPrefs.GetInt("currentMission", 1).ToString();




        // These lookups run while the panels are still active. Button_Save_me and Save_Me both
        // come from a lookup of the same name.
        Button_Save_me = GameObject.Find("Button_Save_me");
        End_Game_Panel = GameObject.Find("Game_End");
        WoodPanel = GameObject.Find("WoodPanel");
        Save_Me_Panel = GameObject.Find("Save_Me_Panel");
        BlackRabbit = GameObject.Find("Black_Rabbit");
        Save_Me = GameObject.Find("Button_Save_me");
        MainCam = GameObject.Find("Main Camera");

        //Set idle position
        animation.Play("idle_2");
        // Once makes the clip stop after a single play. Update then sees animation.isPlaying turn
        // false on the title screen and starts another random idle clip.
        animation.wrapMode = WrapMode.Once;

        Leaf_Top = GameObject.Find("Leaf_Top");
        Leaf_Bottom = GameObject.Find("Leaf_Bottom");

        Home_Panel = GameObject.Find("Home_Panel");
        Game_Panel = GameObject.Find("Game_Panel");


        //Load Parts
        yield return new WaitForSeconds(0.2f);

        //Set start panels
        Game_Panel.SetActiveRecursively(false);

        // SetActiveRecursively(false) deactivates each panel and all its children. After this,
        // GameObject.Find can no longer locate anything inside them.
        WoodPanel.SetActiveRecursively(false);

        End_Game_Panel.SetActiveRecursively(false);


        //Owl objects
        Shield = GameObject.Find("Shield");
        Owl = GameObject.Find("WLObjOwl");
        // The owl stays invisible until GetOwl starts a flight.
        Owl.renderer.enabled = false;

        EasyTouchObj = (SwipeJS)GameObject.Find("EasyTouch").GetComponent(typeof(SwipeJS));


        //Tutorial Setup
        Anchor = GameObject.Find("Anchor");
        // The tutorial prompts are found while active and hidden a few lines below. From then on
        // Tutorial reaches them only through these fields.
        Tutorial_Swipe_Right = GameObject.Find("Tutorial_Swipe_Right");
        Tutorial_Swipe_Left = GameObject.Find("Tutorial_Swipe_Left");
        Tutorial_Swipe_Down = GameObject.Find("Tutorial_Swipe_Down");
        Tutorial_Swipe_UP = GameObject.Find("Tutorial_Swipe_UP");
        Tutorial_Finger_Sprite_Right = GameObject.Find("Tutorial_Finger_Sprite_Right");
        Tutorial_Finger_Sprite_Left = GameObject.Find("Tutorial_Finger_Sprite_Left");
        Tutorial_Finger_Sprite_Down = GameObject.Find("Tutorial_Finger_Sprite_Down");
        Tutorial_Finger_Sprite_UP = GameObject.Find("Tutorial_Finger_Sprite_UP");

        // All four prompts start hidden. Tutorial shows one at a time and hides it again.
        Tutorial_Swipe_Right.SetActiveRecursively(false);
        Tutorial_Swipe_Left.SetActiveRecursively(false);
        Tutorial_Swipe_Down.SetActiveRecursively(false);
        Tutorial_Swipe_UP.SetActiveRecursively(false);
    }

    /// <summary>
    /// Direction 0 to 3 means right, left, down, up, matching the SwipeRight, SwipeLeft, SwipeDown
    /// and SwipeUP triggers. The prompt is shown and its finger sprite runs three cycles, each a
    /// 0.9-second eased rotation followed by a 0.1-second rotation back, three seconds in all. The
    /// prompt is then hidden. Any other direction shows nothing and ends at once.
    /// </summary>
    public IEnumerator Tutorial(int direction)
    {

        if (direction == 0)
        {
            Tutorial_Swipe_Right.SetActiveRecursively(true);
            // Right prompt: rotate to -30 degrees about z with easeOutSine over 0.9 s, then to 15
            // degrees in 0.1 s. The pair repeats three times.
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Right, -30, 0.9f, new Hashtable
                {
                    { "ease", LeanTweenType.easeOutSine }
                });
            yield return new WaitForSeconds(0.9f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Right, 15, 0.1f);
            yield return new WaitForSeconds(0.1f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Right, -30, 0.9f, new Hashtable
                {
                    { "ease", LeanTweenType.easeOutSine }
                });
            yield return new WaitForSeconds(0.9f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Right, 15, 0.1f);
            yield return new WaitForSeconds(0.1f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Right, -30, 0.9f, new Hashtable
                {
                    { "ease", LeanTweenType.easeOutSine }
                });
            yield return new WaitForSeconds(0.9f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Right, 15, 0.1f);
            yield return new WaitForSeconds(0.1f);
        }

        if (direction == 1)
        {
            // Left prompt mirrors the right one: ease to 15 degrees, then rotate back to -30,
            // three times.
            Tutorial_Swipe_Left.SetActiveRecursively(true);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Left, 15, 0.9f, new Hashtable
                {
                    { "ease", LeanTweenType.easeOutSine }
                });
            yield return new WaitForSeconds(0.9f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Left, -30, 0.1f);
            yield return new WaitForSeconds(0.1f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Left, 15, 0.9f, new Hashtable
                {
                    { "ease", LeanTweenType.easeOutSine }
                });
            yield return new WaitForSeconds(0.9f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Left, -30, 0.1f);
            yield return new WaitForSeconds(0.1f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Left, 15, 0.9f, new Hashtable
                {
                    { "ease", LeanTweenType.easeOutSine }
                });
            yield return new WaitForSeconds(0.9f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Left, -30, 0.1f);
            yield return new WaitForSeconds(0.1f);
        }

        if (direction == 2)
        {
            // Down prompt: ease to 90 degrees, then rotate to 50, three times.
            Tutorial_Swipe_Down.SetActiveRecursively(true);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Down, 90, 0.9f, new Hashtable
                {
                    { "ease", LeanTweenType.easeOutSine }
                });
            yield return new WaitForSeconds(0.9f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Down, 50, 0.1f);
            yield return new WaitForSeconds(0.1f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Down, 90, 0.9f, new Hashtable
                {
                    { "ease", LeanTweenType.easeOutSine }
                });
            yield return new WaitForSeconds(0.9f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Down, 50, 0.1f);
            yield return new WaitForSeconds(0.1f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Down, 90, 0.9f, new Hashtable
                {
                    { "ease", LeanTweenType.easeOutSine }
                });
            yield return new WaitForSeconds(0.9f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_Down, 50, 0.1f);
            yield return new WaitForSeconds(0.1f);
        }

        if (direction == 3)
        {
            // Up prompt: the reverse of down, easing to 50 degrees and then rotating to 90, three
            // times.
            Tutorial_Swipe_UP.SetActiveRecursively(true);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_UP, 50, 0.9f, new Hashtable
                {
                    { "ease", LeanTweenType.easeOutSine }
                });
            yield return new WaitForSeconds(0.9f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_UP, 90, 0.1f);
            yield return new WaitForSeconds(0.1f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_UP, 50, 0.9f, new Hashtable
                {
                    { "ease", LeanTweenType.easeOutSine }
                });
            yield return new WaitForSeconds(0.9f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_UP, 90, 0.1f);
            yield return new WaitForSeconds(0.1f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_UP, 50, 0.9f, new Hashtable
                {
                    { "ease", LeanTweenType.easeOutSine }
                });
            yield return new WaitForSeconds(0.9f);
            LeanTween.rotateZ(Tutorial_Finger_Sprite_UP, 90, 0.1f);
            yield return new WaitForSeconds(0.1f);
        }

        // Hides only the prompt this call showed. If calls for different directions overlap, each
        // hides its own prompt when its three cycles end.
        if (direction == 0) Tutorial_Swipe_Right.SetActiveRecursively(false);
        if (direction == 1) Tutorial_Swipe_Left.SetActiveRecursively(false);
        if (direction == 2) Tutorial_Swipe_Down.SetActiveRecursively(false);
        if (direction == 3) Tutorial_Swipe_UP.SetActiveRecursively(false);




    }

    /// <summary>
    /// Started by the TutorialEnd trigger. It turns the tutorial off for the session and stores 0
    /// under Tutorial. PressedStart reads that key with a default of 1, so later runs start without
    /// the tutorial. It then has Home_Panel_Buttons refresh its tutorial state and show three
    /// notifications five seconds apart.
    /// </summary>
    public IEnumerator EndTutorial()
    {

        Global.Tutorial = false;
        PlayerPrefs.SetInt("Tutorial", 0);
        ((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).Check_Tutorial();
        //you are ready to play
        ((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).StartCoroutine(((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).Notification("GET READY", "TO RUN!"));
        // Each notification is a separate coroutine on Home_Panel_Buttons. These waits only space
        // them out, and this coroutine ends right after starting the third.
        yield return new WaitForSeconds(5);
        ((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).StartCoroutine(((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).Notification("TAP ON OWL", "ICON TO FLY"));
        yield return new WaitForSeconds(5);
        ((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).StartCoroutine(((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).Notification("DOUBLE TAP", "FOR SHIELD"));

    }


    /// <summary>
    /// Cycles the shown set 2, 3, …, 29, 1, … and rebuilds the mission screen. The saved
    /// currentMission is not changed. Set_Missions does overwrite Global.M_Type and M_Amount,
    /// though, so mission checks follow the shown set until the saved set is loaded again.
    /// </summary>
    public void Test_Missions()
    {
        testMission++;
        if (testMission > 29)
            testMission = 1;

        Set_Missions(testMission);
    }
    /// <summary>
    /// Parameterless entry points that start Complete_Mission_Part for parts 1, 2 and 3.
    /// </summary>
    public void Complete_Mission_Part1() { StartCoroutine(Complete_Mission_Part(1)); }
    public void Complete_Mission_Part2() { StartCoroutine(Complete_Mission_Part(2)); }
    public void Complete_Mission_Part3() { StartCoroutine(Complete_Mission_Part(3)); }

    /// <summary>
    /// Marks one part (1 to 3) complete. It ticks the checkbox, hides its label, saves
    /// Mission_PartN = 1, disables its button and shows the part's two text lines as a long
    /// notification. StartCoroutine runs this body synchronously up to the first yield. The flag is
    /// therefore already 1 when the caller's next check reads it, which stops a part from being
    /// completed twice. Any other number only plays the sound and runs the all-ticked test.
    /// </summary>
    public IEnumerator Complete_Mission_Part(int part)
    {

        Debug.Log("Mission Part Completed:" + part);
        // The bonus sound plays for every part completion. It plays again below if the whole set
        // is done.
        AudioSource.PlayClipAtPoint(mission_complete_and_take_bonus, MainCam.transform.position);

        if (part == 1)
        {
            Missions_Checkbox_1.isChecked = true;
            Mission_Checkbox_1_label.enabled = false;
            PlayerPrefs.SetInt("Mission_Part1", 1);
            MissionPart1Button.isEnabled = false;
            ((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).StartCoroutine(((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).Notification_Long(Missions_Mission_1_Line_1.text, Missions_Mission_1_Line_2.text));


        }
        if (part == 2)
        {
            Missions_Checkbox_2.isChecked = true;
            Mission_Checkbox_2_label.enabled = false;
            PlayerPrefs.SetInt("Mission_Part2", 1);
            MissionPart2Button.isEnabled = false;
            ((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).StartCoroutine(((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).Notification_Long(Missions_Mission_2_Line_1.text, Missions_Mission_2_Line_2.text));
        }
        if (part == 3)
        {
            Missions_Checkbox_3.isChecked = true;
            Mission_Checkbox_3_label.enabled = false;
            PlayerPrefs.SetInt("Mission_Part3", 1);
            MissionPart3Button.isEnabled = false;
            ((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).StartCoroutine(((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).Notification_Long(Missions_Mission_3_Line_1.text, Missions_Mission_3_Line_2.text));
        }



        //All parts complete so new mission
        if (Missions_Checkbox_1.isChecked && Missions_Checkbox_2.isChecked && Missions_Checkbox_3.isChecked)
        {
            // The all-ticked test is evaluated before this wait, so the advance depends on the
            // state at completion time. The five seconds separate the part notification from the
            // set notification.
            yield return new WaitForSeconds(5);
            AudioSource.PlayClipAtPoint(mission_complete_and_take_bonus, MainCam.transform.position);
            // Set 29 is the last one. At 29 only the completion notice is shown, and
            // currentMission, the part flags and the buttons are left unchanged, so all three
            // parts stay complete. Example for set 3: the notice reads MISSION 3 COMPLETED / SCORE
            // MULTIPLIER X4, currentMission becomes 4, and the multiplier label shows 4.
            if (PlayerPrefs.GetInt("currentMission", 1) != 29)
            {
                ((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).StartCoroutine(((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).Notification_Long("MISSION " + PlayerPrefs.GetInt("currentMission", 1) + " COMPLETED", "SCORE MULTIPLIER X" + (PlayerPrefs.GetInt("currentMission", 1) + 1)));
                PlayerPrefs.SetInt("currentMission", PlayerPrefs.GetInt("currentMission", 1) + 1);
                Mission_Multiplier.text = (PlayerPrefs.GetInt("currentMission", 1)).ToString();
                ((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).Update_Mission_Skip_Price();
                // The parts are reset in prefs before Set_Missions runs. Set_Missions reads these
                // flags to untick the checkboxes and show their labels again.
                PlayerPrefs.SetInt("Mission_Part1", 0);
                PlayerPrefs.SetInt("Mission_Part2", 0);
                PlayerPrefs.SetInt("Mission_Part3", 0);
                MissionPart1Button.isEnabled = true;
                MissionPart2Button.isEnabled = true;
                MissionPart3Button.isEnabled = true;
                // Loads the next set's texts and fills the Global mission slots, so the trigger
                // checks start tracking the new goals right away.
                Set_Missions(PlayerPrefs.GetInt("currentMission", 1));
            }
            else
            {
                
                ((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).StartCoroutine(((Home_Panel_Buttons)Anchor.GetComponent(typeof(Home_Panel_Buttons))).Notification_Long("MISSION " + PlayerPrefs.GetInt("currentMission", 1) + " COMPLETED", "SCORE MULTIPLIER X" + (PlayerPrefs.GetInt("currentMission", 1) + 1)));
            }



        }




    }



    /// <summary>
    /// Takes a 1-based set number. It writes the header with the set as two digits (5 shows as
    /// MISSION SET 05) and a multiplier of set plus one. It syncs the checkboxes with the saved
    /// part flags and decodes the set's three codes into Global.M_Type[1..3], Global.M_Amount[1..3]
    /// and readable text in Missions. Finally it lays out each text over two label lines.
    /// </summary>
    public void Set_Missions(int mission)
    {

        Mission_Set_Top.text = "MISSION SET " + mission.ToString("00");
        Mission_Score_Multiplier.text = "SCORE MULTIPLIER X" + (mission + 1);

        // From here on, mission is a 0-based set index, so the three codes sit at mission*3,
        // mission*3+1 and mission*3+2. Set 29 reads indices 84 to 86.
        mission = mission - 1;
        // A completed part shows ticked with its label hidden; an open part shows unticked with
        // its label visible. The explicit default 0 makes a missing key count as open.
        if (PlayerPrefs.GetInt("Mission_Part1", 0) == 1)
        {
            Missions_Checkbox_1.isChecked = true;
            Mission_Checkbox_1_label.enabled = false;
        }
        else
        {
            Missions_Checkbox_1.isChecked = false;
            Mission_Checkbox_1_label.enabled = true;
        }

        if (PlayerPrefs.GetInt("Mission_Part2", 0) == 1)
        {
            Missions_Checkbox_2.isChecked = true;
            Mission_Checkbox_2_label.enabled = false;
        }
        else
        {
            Missions_Checkbox_2.isChecked = false;
            Mission_Checkbox_2_label.enabled = true;
        }

        if (PlayerPrefs.GetInt("Mission_Part3", 0) == 1)
        {
            Missions_Checkbox_3.isChecked = true;
            Mission_Checkbox_3_label.enabled = false;
        }
        else
        {
            Missions_Checkbox_3.isChecked = false;
            Mission_Checkbox_3_label.enabled = true;
        }




        //string activemission MISSIONS!

        for (int x = 0; x < 3; x++)
        {
            // Codes are matched on their first four characters, so each must be at least four long
            // or Substring throws. Loop slot x feeds Global slot x+1, matching part numbers 1 to
            // 3. For kinds that come in pairs, the A-ending code is a lifetime goal checked
            // against a PlayerPrefs counter, and the O-ending code is the same goal within one
            // run, checked against a Global counter.
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "BELA")
            {
                Global.M_Type[x + 1] = "BELA";
                // The target is everything after the prefix. Example: BELA followed by 12 gives
                // M_Type BELA and the text BOUNCE AGAINST 12 ELEPHANTS.
                Missions[(mission * 3) + x] = "BOUNCE AGAINST " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " ELEPHANTS";
                Debug.Log("BELA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "BELO")
            {
                Global.M_Type[x + 1] = "BELO";
                Missions[(mission * 3) + x] = "BOUNCE AGAINST " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " ELEPHANTS IN ONE RUN";
                Debug.Log("BELO FOUND!");


            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "CARA")
            {
                Global.M_Type[x + 1] = "CARA";
                Missions[(mission * 3) + x] = "GET " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " CARROTS";
                Debug.Log("CARA FOUND!");


            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "CARO")
            {
                Global.M_Type[x + 1] = "CARO";
                Missions[(mission * 3) + x] = "GET " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " CARROTS IN ONE RUN";
                Debug.Log("CARO FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "PNTA")
            {
                Global.M_Type[x + 1] = "PNTA";
                Missions[(mission * 3) + x] = "SCORE " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " POINTS";
                Debug.Log("PNTA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "PNTO")
            {
                Global.M_Type[x + 1] = "PNTO";
                Missions[(mission * 3) + x] = "SCORE " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " POINTS IN ONE RUN";
                Debug.Log("PNTO FOUND!");

            }
            // The power-up kinds are decoded into text and slots here, but no check in this class
            // compares against them.
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "PUPA")
            {
                Global.M_Type[x + 1] = "PUPA";
                Missions[(mission * 3) + x] = "GET " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " POWERUPS";
                Debug.Log("PUPA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "PUPO")
            {
                Global.M_Type[x + 1] = "PUPO";
                Missions[(mission * 3) + x] = "GET " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " POWERUPS IN ONE ROUND";
                Debug.Log("PUPO FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "JMPA")
            {
                Global.M_Type[x + 1] = "JMPA";
                Missions[(mission * 3) + x] = "JUMP " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " TIMES";
                Debug.Log("JUMPA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "JMPO")
            {
                Global.M_Type[x + 1] = "JMPO";
                Missions[(mission * 3) + x] = "JUMP " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " TIMES IN ONE RUN";
                Debug.Log("JUMPO FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "JCRA")
            {
                Global.M_Type[x + 1] = "JCRA";
                Missions[(mission * 3) + x] = "JUMP OVER " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " CROCODILES";
                Debug.Log("JCRA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "JCRO")
            {
                Global.M_Type[x + 1] = "JCRO";
                Missions[(mission * 3) + x] = "JUMP OVER " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " CROCODILES IN ONE RUN";
                Debug.Log("JCRO FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "JLNA")
            {
                Global.M_Type[x + 1] = "JLNA";
                Missions[(mission * 3) + x] = "JUMP OVER " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " LIONS";
                Debug.Log("JLNA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "JLNO")
            {
                Global.M_Type[x + 1] = "JLNO";
                Missions[(mission * 3) + x] = "JUMP OVER " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " LIONS IN ONE RUN";
                Debug.Log("JLNO FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "JHPA")
            {
                Global.M_Type[x + 1] = "JHPA";
                Missions[(mission * 3) + x] = "JUMP OVER " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " HIPPOS";
                Debug.Log("JHPA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "JHPO")
            {
                Global.M_Type[x + 1] = "JHPO";
                Missions[(mission * 3) + x] = "JUMP OVER " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " HIPPOS IN ONE RUN";
                Debug.Log("JHPO FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "JWGA")
            {
                Global.M_Type[x + 1] = "JWGA";
                Missions[(mission * 3) + x] = "JUMP OVER " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " WAGONS";
                Debug.Log("JWGA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "JWGO")
            {
                Global.M_Type[x + 1] = "JWGO";
                Missions[(mission * 3) + x] = "JUMP OVER " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " WAGONS IN ONE RUN";
                Debug.Log("JWGO FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "GTKA")
            {
                Global.M_Type[x + 1] = "GTKA";
                Missions[(mission * 3) + x] = "COLLECT " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " CHARACTER TOKENS";
                Debug.Log("GTKA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "GTKO")
            {
                Global.M_Type[x + 1] = "GTKO";
                Missions[(mission * 3) + x] = "COLLECT " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " CHARACTER TOKENS IN ONE RUN";
                Debug.Log("GTKO FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "GSNA")
            {
                Global.M_Type[x + 1] = "GSNA";
                Missions[(mission * 3) + x] = "COLLECT " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " SNEAKERS";
                Debug.Log("GSNA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "GSNO")
            {
                Global.M_Type[x + 1] = "GSNO";
                Missions[(mission * 3) + x] = "COLLECT " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " SNEAKERS IN ONE RUN";
                Debug.Log("GSNO FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "G2XA")
            {
                Global.M_Type[x + 1] = "G2XA";
                Missions[(mission * 3) + x] = "COLLECT " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " SCORE 2X";
                Debug.Log("G2XA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "G2XO")
            {
                Global.M_Type[x + 1] = "G2XO";
                Missions[(mission * 3) + x] = "COLLECT " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " SCORE 2X IN ONE RUN";
                Debug.Log("G2XO FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "GMGA")
            {
                Global.M_Type[x + 1] = "GMGA";
                Missions[(mission * 3) + x] = "COLLECT " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " MAGNETS";
                Debug.Log("GMGA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "GMGO")
            {
                Global.M_Type[x + 1] = "GMGO";
                Missions[(mission * 3) + x] = "COLLECT " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " MAGNETS IN ONE RUN";
                Debug.Log("GMGO FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "SLDA")
            {
                Global.M_Type[x + 1] = "SLDA";
                Missions[(mission * 3) + x] = "SLIDE " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " TIMES";
                Debug.Log("SLDA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "SLDO")
            {
                Global.M_Type[x + 1] = "SLDO";
                Missions[(mission * 3) + x] = "SLIDE " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " TIMES IN ONE RUN";
                Debug.Log("SLDO FOUND!");

            }
            // The shop kinds (SPNA, BTCA, BCHA) have no per-run variant. They get text and slots
            // here, and no trigger in this class checks them.
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "SPNA")
            {
                Global.M_Type[x + 1] = "SPNA";
                Missions[(mission * 3) + x] = "SPEND " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " CARROTS IN THE SHOP";
                Debug.Log("SPNA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "BTCA")
            {
                Global.M_Type[x + 1] = "BTCA";
                Missions[(mission * 3) + x] = "BUY " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " TREASURE CHEST IN THE SHOP";
                Debug.Log("BTCA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "BCHA")
            {
                Global.M_Type[x + 1] = "BCHA";
                Missions[(mission * 3) + x] = "BUY " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " CHARACTERS IN THE SHOP";
                Debug.Log("BCHA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "USHA")
            {
                Global.M_Type[x + 1] = "USHA";
                Missions[(mission * 3) + x] = "USE " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " SHIELDS";
                Debug.Log("USHA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "USHO")
            {
                Global.M_Type[x + 1] = "USHO";
                Missions[(mission * 3) + x] = "USE " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " SHIELDS IN ONE RUN";
                Debug.Log("USHO FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "UOWA")
            {
                Global.M_Type[x + 1] = "UOWA";
                Missions[(mission * 3) + x] = "USE " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " OWLS";
                Debug.Log("UOWA FOUND!");

            }
            if (Missions_Code[mission * 3 + x].Substring(0, 4) == "UOWO")
            {
                Global.M_Type[x + 1] = "UOWO";
                Missions[(mission * 3) + x] = "USE " + Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4) + " OWLS IN ONE RUN";
                Debug.Log("UOWO FOUND!");

            }
            // The amount is parsed for every code, whatever its prefix, so the part after the
            // prefix must be a plain integer or int.Parse throws. If the prefix matches no branch,
            // the slot keeps its previous type and the Missions entry its previous text, while the
            // amount still changes.
            Global.M_Amount[x + 1] = int.Parse(Missions_Code[mission * 3 + x].Substring(4, Missions_Code[mission * 3 + x].Length - 4));
            Debug.Log("Missions Set:" + Global.M_Type[x + 1] + "/" + Global.M_Amount[x + 1]);

        }






        // Copies of the full texts that Split_Line scans for spaces. They stay unchanged while the
        // labels are being split.
        string Mission1 = Missions[mission * 3 + 0];
        string Mission2 = Missions[mission * 3 + 1];
        string Mission3 = Missions[mission * 3 + 2];

        // Each flag records whether its text needed wrapping. That choice sets the vertical
        // position of Line_1 further down.
        bool Mission1bool = false;
        bool Mission2bool = false;
        bool Mission3bool = false;


        // Each part starts with the whole text on one line and an empty second line, so the width
        // test below measures the unwrapped text.
        Missions_Mission_1_Line_1.text = Missions[(mission * 3) + 0];
        Missions_Mission_1_Line_2.text = "";
        Missions_Mission_2_Line_1.text = Missions[(mission * 3) + 1];
        Missions_Mission_2_Line_2.text = "";
        Missions_Mission_3_Line_1.text = Missions[(mission * 3) + 2];
        Missions_Mission_3_Line_2.text = "";



        // txtsplit is reset before each label because Split_Line continues from its last value,
        // and 0 makes it start at the end. While Line_1's relativeSize.x exceeds 12, the split
        // moves one space further left. Example: GET 250 CARROTS IN ONE RUN first splits at index
        // 22, giving GET 250 CARROTS IN ONE and RUN. A second split at index 18 gives GET 250
        // CARROTS IN and ONE RUN.
        txtsplit = 0;
        while (Missions_Mission_1_Line_1.relativeSize.x > 12)
        {

            txtsplit = Split_Line(Mission1);
            // Substring(0, txtsplit + 1) keeps the space at the end of Line_1. Line_2 starts just
            // after it and takes the rest, so no characters are lost or repeated.
            Missions_Mission_1_Line_1.text = Missions[(mission * 3) + 0].Substring(0, txtsplit + 1);
            Missions_Mission_1_Line_2.text = Missions[(mission * 3) + 0].Substring(txtsplit + 1, Missions[(mission * 3) + 0].Length - txtsplit - 1);
            Mission1bool = true;

        }
        txtsplit = 0;
        // Same wrapping for the second part, starting again from the end of its own text.
        while (Missions_Mission_2_Line_1.relativeSize.x > 12)
        {

            txtsplit = Split_Line(Mission2);
            Missions_Mission_2_Line_1.text = Missions[(mission * 3) + 1].Substring(0, txtsplit + 1);
            Missions_Mission_2_Line_2.text = Missions[(mission * 3) + 1].Substring(txtsplit + 1, Missions[(mission * 3) + 1].Length - txtsplit - 1);
            Mission2bool = true;
        }
        txtsplit = 0;
        // Same wrapping for the third part.
        while (Missions_Mission_3_Line_1.relativeSize.x > 12)
        {

            txtsplit = Split_Line(Mission3);
            Missions_Mission_3_Line_1.text = Missions[(mission * 3) + 2].Substring(0, txtsplit + 1);
            Missions_Mission_3_Line_2.text = Missions[(mission * 3) + 2].Substring(txtsplit + 1, Missions[(mission * 3) + 2].Length - txtsplit - 1);
            Mission3bool = true;
        }




        // Only Line_1's y changes; x, z and Line_2 are left as they are. Part one's Line_1 sits at
        // 82 when the text fits on one line and 106 when it wrapped.
        if (Mission1bool == false)
        {
            Missions_Mission_1_Line_1.transform.localPosition = new Vector3(Missions_Mission_1_Line_1.transform.localPosition.x, 82, Missions_Mission_1_Line_1.transform.localPosition.z);
        }
        else
        {
            Missions_Mission_1_Line_1.transform.localPosition = new Vector3(Missions_Mission_1_Line_1.transform.localPosition.x, 106, Missions_Mission_1_Line_1.transform.localPosition.z);
        }

        // Part two uses -104 for one line and -84 when wrapped.
        if (Mission2bool == false)
        {
            Missions_Mission_2_Line_1.transform.localPosition = new Vector3(Missions_Mission_2_Line_1.transform.localPosition.x, -104, Missions_Mission_2_Line_1.transform.localPosition.z);
        }
        else
        {
            Missions_Mission_2_Line_1.transform.localPosition = new Vector3(Missions_Mission_2_Line_1.transform.localPosition.x, -84, Missions_Mission_2_Line_1.transform.localPosition.z);
        }

        // Part three uses -286 for one line and -258 when wrapped.
        if (Mission3bool == false)
        {
            Missions_Mission_3_Line_1.transform.localPosition = new Vector3(Missions_Mission_3_Line_1.transform.localPosition.x, -286, Missions_Mission_3_Line_1.transform.localPosition.z);
        }
        else
        {
            Missions_Mission_3_Line_1.transform.localPosition = new Vector3(Missions_Mission_3_Line_1.transform.localPosition.x, -258, Missions_Mission_3_Line_1.transform.localPosition.z);
        }

    }


    /// <summary>
    /// Returns the index of the space in Line to split at. With txtsplit at 0 it finds the last
    /// space. Otherwise it finds the last space before index txtsplit, so repeated calls move left
    /// one word at a time. Index 0 is never examined, and 0 is returned when no space is found.
    /// </summary>
    public int Split_Line(string Line)
    {
        int LastSpace = 0;
        if (txtsplit == 0)
        {
            for (int x = Line.Length - 1; x > 0; x--)
            {
                if (Line.Substring(x, 1) == " ")
                {
                    LastSpace = x;
                    break;
                }
            }
        }
        else
        {
            for (int x = txtsplit - 1; x > 0; x--)
            {
                if (Line.Substring(x, 1) == " ")
                {
                    LastSpace = x;
                    break;
                }
            }
        }

        return LastSpace;
    }



    /// <summary>
    /// Starts an owl flight if three things hold: the owls pref is above 0 (1 when unset), no
    /// flight is active, and the rabbit's local y is above 10. It counts the use in the per-run
    /// Global.OwlsUsed and the lifetime OwlsUsed pref, and checks the owl missions. It then sets
    /// the flight timer, shows the owl and lifts the rabbit to world y 27.2 over two seconds.
    /// </summary>
    public void GetOwl()
    {
        if (PlayerPrefs.GetInt("owls", 1) > 0 && Global.OnOwl == false && transform.localPosition.y > 10)
        {
            Global.OwlsUsed++;
            PlayerPrefs.SetInt("OwlsUsed", PlayerPrefs.GetInt("OwlsUsed", 0) + 1);
            // This pattern repeats for every counted event in this class. Lifetime kinds compare
            // the saved counter, per-run kinds compare the Global counter zeroed in PressedStart,
            // and a part completes only while its Mission_PartN pref is 0. Example: with UOWA 5 in
            // slot 2 and the pref at 4, this use raises it to 5 and completes part 2.
            if (Global.M_Type[1] == "UOWA" && PlayerPrefs.GetInt("Mission_Part1") == 0 && PlayerPrefs.GetInt("OwlsUsed") >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
            if (Global.M_Type[2] == "UOWA" && PlayerPrefs.GetInt("Mission_Part2") == 0 && PlayerPrefs.GetInt("OwlsUsed") >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
            if (Global.M_Type[3] == "UOWA" && PlayerPrefs.GetInt("Mission_Part3") == 0 && PlayerPrefs.GetInt("OwlsUsed") >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));

            if (Global.M_Type[1] == "UOWO" && PlayerPrefs.GetInt("Mission_Part1") == 0 && Global.OwlsUsed >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
            if (Global.M_Type[2] == "UOWO" && PlayerPrefs.GetInt("Mission_Part2") == 0 && Global.OwlsUsed >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
            if (Global.M_Type[3] == "UOWO" && PlayerPrefs.GetInt("Mission_Part3") == 0 && Global.OwlsUsed >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));
            
            // The flight length scales with the float Owl pref plus one: 0 gives 500, 0.5 gives
            // 750. The cast truncates fractions.
            Global.OwlTimer = (int)(500 * (PlayerPrefs.GetFloat("Owl") + 1));
            // While OnOwl is true, Died returns without doing anything and further GetOwl calls
            // are refused.
            Global.OnOwl = true;
            Owl.renderer.enabled = true;
            LeanTween.move(gameObject, new Vector3(gameObject.transform.position.x, 27.2f, gameObject.transform.position.z), 2);
        }
    }



    /// <summary>
    /// Acts only on the title screen. When the current clip has ended, it picks one of four idle
    /// clips at random. Random.value can be exactly 1.0, giving 4; then no clip starts and the pick
    /// repeats on a later frame. Update does not run while OnBecameInvisible has disabled this
    /// component.
    /// </summary>
    public void Update()
    {
        if (Global.GameMode == Global.TITLE)
        {
            if (animation.isPlaying == false)
            {
                int rand = (int)(Random.value * 4);
                if (rand == 0) animation.Play("idle_2");
                if (rand == 1) animation.Play("idle_3");
                if (rand == 2) animation.Play("idle_4");
                if (rand == 3) animation.Play("idle_5");
            }
        }
    }


    /// <summary>
    /// Starts a run from the title. It hides Tap to Play, zeroes the per-run counters that the
    /// one-run mission checks read, plays the start sound, drops the leaves and crossfades to the
    /// scared clip. After two seconds it swaps the home panel for the game panel and moves both
    /// rabbits into place. It then starts the camera, resets the run flags and score, switches to
    /// PLAYING and restarts the level prefabs.
    /// </summary>
    public IEnumerator PressedStart()
    {
        //Hide Button first:
        Tap_to_Play.SetActiveRecursively(false);

        //Reset Checker Global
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

        // Frozen starts each run cleared. OnTriggerEnter sets it on FrozenGround and clears it on
        // UnFreeze.
        Global.Frozen = false;


        // chestPickups is counted only per run. OnTriggerEnter increments it when a chest is
        // collected.
        Global.SpecialCounter = 0;
        Global.chestPickups = 0;

        AudioSource.PlayClipAtPoint(play_game_start, MainCam.transform.position);

        //Toplaeve from sprite
        LeanTween.moveY(Leaf_Top, -0.65f, 2.0f, new Hashtable { { "ease", new System.Func<float, float, float, float>(LeanTween.easeOutBounce) } });
        // Both leaf sprites fall with a bounce ease over two seconds, the same length as the wait
        // below before the panels swap.
        LeanTween.moveY(Leaf_Bottom, -1.12f, 2.0f, new Hashtable { { "ease", new System.Func<float, float, float, float>(LeanTween.easeOutBounce) } });

        // CrossFade blends into the scared clip instead of cutting to it, so the idle pose fades
        // out during the leaf drop.
        animation.CrossFade("scared");


        yield return new WaitForSeconds(2);
        Home_Panel.SetActiveRecursively(false);
        Game_Panel.SetActiveRecursively(true);
        // The player rabbit moves to the run start over 2.5 s. The black rabbit is sent 0.1 s
        // later to the same x and height but z -79 instead of -78.
        LeanTween.move(gameObject, new Vector3(0, Global.RabbitHeight, -78f), 2.5f);

        yield return new WaitForSeconds(0.1f);
        LeanTween.move(BlackRabbit, new Vector3(0, Global.RabbitHeight, -79f), 2.5f);
        LeanTween.rotateY(gameObject, 0, 1.0f);
        animation.Play("run_01");
        animation.wrapMode = WrapMode.Loop;
        // WaitForCam is cleared once the run animation starts, before the camera coroutine is
        // launched below.
        Global.WaitForCam = false;

        yield return new WaitForSeconds(0.1f);
        // MoveCamera runs as a coroutine owned by the camera's moveStuff component, so its
        // lifetime follows that component rather than this one.
        MainCam.GetComponent<moveStuff>().StartCoroutine(MainCam.GetComponent<moveStuff>().MoveCamera());
        // Only the black rabbit's y rotation is zeroed; its x and z rotation are kept. The player
        // rabbit is also turned to y 0 above, so both end up with the same heading.
        Quaternion rotdirect = BlackRabbit.transform.rotation;
        Vector3 rotDirVec = rotdirect.eulerAngles;
        rotDirVec.y = 0;
        rotdirect.eulerAngles = rotDirVec;
        BlackRabbit.transform.rotation = rotdirect;
        BlackRabbit.animation.Play("run_03");
        BlackRabbit.animation.wrapMode = WrapMode.Loop;
        // Set to 500 each run. Every other run flag is cleared and the score and coins are zeroed
        // before GameMode becomes PLAYING.
        Global.BearFollowTimer = 500;
        Global.Jumping = false;
        Global.Sliding = false;
        Global.Tunnel = false;
        Global.inTheTunnel = false;
        Global.Water = false;
        Global.RandomParts = false;
        Global.Dead = false;
        Global.Coins = 0;
        Global.Score = 0;
        Global.TempScore = 0;
        Global.Pauze = false;
        Global.GameMode = Global.PLAYING;
        // The Tutorial key defaults to 1, so the tutorial runs on every start until EndTutorial
        // stores 0.
        if (PlayerPrefs.GetInt("Tutorial", 1) == 1) Global.Tutorial = true; else Global.Tutorial = false;

        // The prefabs are cleared before they are started again. Died repeats the same pair when
        // the player fails during the tutorial.
        MainCam.GetComponent<moveStuff>().clearPrefabs();
        MainCam.GetComponent<moveStuff>().StartPrefabs();


    }




    /// <summary>
    /// Disabling the component stops Update while the rabbit is off-screen. Enabling it again
    /// resumes the title idle cycling.
    /// </summary>
    public void OnBecameVisible() { enabled = true; }
    public void OnBecameInvisible() { enabled = false; }



    /// <summary>
    /// Dispatches on the tag and name of the trigger the rabbit enters. The branches are
    /// independent ifs, so one collider can match several. Hazards kill or get cleared by the
    /// shield. Named triggers set the frozen state, start tutorial prompts and count jump-overs.
    /// Special-tag pickups start power-up timers and count toward missions.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "moveSceneryHit" || other.tag == "moveObject" || other.tag == "moveLeft" || other.tag == "moveRight")
        {
            // A non-zero DeadTimer (Died sets 10) means a death is already under way, so further
            // hazard hits are ignored.
            if (Global.DeadTimer == 0)
            {
                // With a shield, the hit does not kill. SwipeJS removes objects around the rabbit
                // instead, called with 150.
                if (Global.Shield == false)
                {
                    // The collider named WaterColliderHit starts death type 2, the water sequence.
                    // Every other hazard starts type 1, the knock-down and kick sequence.
                    if (other.name != "WaterColliderHit") StartCoroutine(Died(1)); else StartCoroutine(Died(2));
                }
                else
                {
                    EasyTouchObj.GetComponent<SwipeJS>().StartCoroutine(EasyTouchObj.GetComponent<SwipeJS>().removeSurroundingObjects(150));
                }
            };
        }


        // Frozen stays set until an UnFreeze trigger clears it or PressedStart resets it.
        if (other.name == "FrozenGround") { Global.Frozen = true; Debug.Log("Walking on FROZEN!"); }
        if (other.name == "UnFreeze") { Global.Frozen = false; Debug.Log("Unfreeze the Player!"); }

        // The four swipe triggers start the prompt for directions 0 to 3. Each prompt runs as its
        // own coroutine, so prompts can overlap.
        if (other.name == "SwipeRight")
        {
            Debug.Log("Please Swipe Right");
            StartCoroutine(Tutorial(0));
        }

        if (other.name == "SwipeLeft")
        {
            Debug.Log("Please Swipe Left");
            StartCoroutine(Tutorial(1));
        }

        if (other.name == "SwipeDown")
        {
            Debug.Log("Please Swipe Down");
            StartCoroutine(Tutorial(2));
        }

        if (other.name == "SwipeUP")
        {
            Debug.Log("Please Swipe UP");
            StartCoroutine(Tutorial(3));
        }

        if (other.name == "TutorialEnd")
        {
            Debug.Log("Tutorial Ended");
            StartCoroutine(EndTutorial());
        }

        //Missions Jumps

        if (other.name == "JumpWagon")
        {
            // A jump over a wagon adds to the per-run count and the lifetime pref, then runs the
            // shared mission check for JWGA and JWGO.
            Global.JumpWagon++;
            PlayerPrefs.SetInt("JumpWagon", PlayerPrefs.GetInt("JumpWagon", 0) + 1);
            if (Global.M_Type[1] == "JWGA" && PlayerPrefs.GetInt("Mission_Part1") == 0 && PlayerPrefs.GetInt("JumpWagon") >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
            if (Global.M_Type[2] == "JWGA" && PlayerPrefs.GetInt("Mission_Part2") == 0 && PlayerPrefs.GetInt("JumpWagon") >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
            if (Global.M_Type[3] == "JWGA" && PlayerPrefs.GetInt("Mission_Part3") == 0 && PlayerPrefs.GetInt("JumpWagon") >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));


            if (Global.M_Type[1] == "JWGO" && PlayerPrefs.GetInt("Mission_Part1") == 0 && Global.JumpWagon >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
            if (Global.M_Type[2] == "JWGO" && PlayerPrefs.GetInt("Mission_Part2") == 0 && Global.JumpWagon >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
            if (Global.M_Type[3] == "JWGO" && PlayerPrefs.GetInt("Mission_Part3") == 0 && Global.JumpWagon >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));
        }
        if (other.name == "JumpLion")
        {
            // Lions follow the same pattern with JLNA and JLNO.
            Global.JumpLion++;
            PlayerPrefs.SetInt("JumpLion", PlayerPrefs.GetInt("JumpLion", 0) + 1);
            if (Global.M_Type[1] == "JLNA" && PlayerPrefs.GetInt("Mission_Part1") == 0 && PlayerPrefs.GetInt("JumpLion") >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
            if (Global.M_Type[2] == "JLNA" && PlayerPrefs.GetInt("Mission_Part2") == 0 && PlayerPrefs.GetInt("JumpLion") >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
            if (Global.M_Type[3] == "JLNA" && PlayerPrefs.GetInt("Mission_Part3") == 0 && PlayerPrefs.GetInt("JumpLion") >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));


            if (Global.M_Type[1] == "JLNO" && PlayerPrefs.GetInt("Mission_Part1") == 0 && Global.JumpLion >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
            if (Global.M_Type[2] == "JLNO" && PlayerPrefs.GetInt("Mission_Part2") == 0 && Global.JumpLion >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
            if (Global.M_Type[3] == "JLNO" && PlayerPrefs.GetInt("Mission_Part3") == 0 && Global.JumpLion >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));
        }
        if (other.name == "JumpCrocodile")
        {
            // Crocodiles follow the same pattern with JCRA and JCRO.
            Global.JumpCrocodile++;
            PlayerPrefs.SetInt("JumpCrocodile", PlayerPrefs.GetInt("JumpCrocodile", 0) + 1);
            if (Global.M_Type[1] == "JCRA" && PlayerPrefs.GetInt("Mission_Part1") == 0 && PlayerPrefs.GetInt("JumpCrocodile") >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
            if (Global.M_Type[2] == "JCRA" && PlayerPrefs.GetInt("Mission_Part2") == 0 && PlayerPrefs.GetInt("JumpCrocodile") >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
            if (Global.M_Type[3] == "JCRA" && PlayerPrefs.GetInt("Mission_Part3") == 0 && PlayerPrefs.GetInt("JumpCrocodile") >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));


            if (Global.M_Type[1] == "JCRO" && PlayerPrefs.GetInt("Mission_Part1") == 0 && Global.JumpCrocodile >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
            if (Global.M_Type[2] == "JCRO" && PlayerPrefs.GetInt("Mission_Part2") == 0 && Global.JumpCrocodile >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
            if (Global.M_Type[3] == "JCRO" && PlayerPrefs.GetInt("Mission_Part3") == 0 && Global.JumpCrocodile >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));
        }
        if (other.name == "JumpHippo")
        {
            // Hippos follow the same pattern with JHPA and JHPO.
            Global.JumpHippo++;
            PlayerPrefs.SetInt("JumpHippo", PlayerPrefs.GetInt("JumpHippo", 0) + 1);
            if (Global.M_Type[1] == "JHPA" && PlayerPrefs.GetInt("Mission_Part1") == 0 && PlayerPrefs.GetInt("JumpHippo") >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
            if (Global.M_Type[2] == "JHPA" && PlayerPrefs.GetInt("Mission_Part2") == 0 && PlayerPrefs.GetInt("JumpHippo") >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
            if (Global.M_Type[3] == "JHPA" && PlayerPrefs.GetInt("Mission_Part3") == 0 && PlayerPrefs.GetInt("JumpHippo") >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));


            if (Global.M_Type[1] == "JHPO" && PlayerPrefs.GetInt("Mission_Part1") == 0 && Global.JumpHippo >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
            if (Global.M_Type[2] == "JHPO" && PlayerPrefs.GetInt("Mission_Part2") == 0 && Global.JumpHippo >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
            if (Global.M_Type[3] == "JHPO" && PlayerPrefs.GetInt("Mission_Part3") == 0 && Global.JumpHippo >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));

        }




        // Any bounce-tagged object sets Global.Bounce unless a death is in progress. Only the one
        // named BounceCubeElephant counts toward the elephant missions.
        if (other.tag == "moveSceneryBounce")
        {
            if (Global.DeadTimer == 0)
            {
                if (other.name == "BounceCubeElephant")
                {
                    Global.BounceElephants++;
                    PlayerPrefs.SetInt("BounceElephants", PlayerPrefs.GetInt("BounceElephants", 0) + 1);
                    if (Global.M_Type[1] == "BELA" && PlayerPrefs.GetInt("Mission_Part1") == 0 && PlayerPrefs.GetInt("BounceElephants") >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
                    if (Global.M_Type[2] == "BELA" && PlayerPrefs.GetInt("Mission_Part2") == 0 && PlayerPrefs.GetInt("BounceElephants") >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
                    if (Global.M_Type[3] == "BELA" && PlayerPrefs.GetInt("Mission_Part3") == 0 && PlayerPrefs.GetInt("BounceElephants") >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));
                    if (Global.M_Type[1] == "BELO" && PlayerPrefs.GetInt("Mission_Part1") == 0 && Global.BounceElephants >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
                    if (Global.M_Type[2] == "BELO" && PlayerPrefs.GetInt("Mission_Part2") == 0 && Global.BounceElephants >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
                    if (Global.M_Type[3] == "BELO" && PlayerPrefs.GetInt("Mission_Part3") == 0 && Global.BounceElephants >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));
                }
                Global.Bounce = true;
            };
        }


        // A slide obstacle kills only when the rabbit is not sliding, no death is in progress and
        // no shield is active. A shield clears the surroundings instead.
        if (other.tag == "moveScenerySlide")
        {
            if (Global.DeadTimer == 0)
            {
                if (Global.Sliding == false)
                {
                    if (Global.Shield == false) StartCoroutine(Died(1));
                    else
                    {
                        EasyTouchObj.GetComponent<SwipeJS>().StartCoroutine(EasyTouchObj.GetComponent<SwipeJS>().removeSurroundingObjects(150));
                    }

                }
            };

        }


        // The bonus sound plays for every special-tag trigger, including ones that match none of
        // the names below. The names end in (Clone) because they are compared against instantiated
        // prefabs.
        if (other.tag == "moveScenerySpecial")
        {
            //#REWARDS
            AudioSource.PlayClipAtPoint(mission_complete_and_take_bonus, MainCam.transform.position);
            if (other.gameObject.name == "star_x2(Clone)")
            {
                // The double-score timer is 500 times the Multi pref plus one: a pref of 1 gives
                // 1000. The pickup is then flown off and destroyed.
                Global.Starx2Timer = (int)(500 * (PlayerPrefs.GetFloat("Multi") + 1));
                StartCoroutine(DestroyOther(other.gameObject));
                Global.CollectStar2X++;
                PlayerPrefs.SetInt("CollectStar2X", PlayerPrefs.GetInt("CollectStar2X", 0) + 1);
                if (Global.M_Type[1] == "G2XA" && PlayerPrefs.GetInt("Mission_Part1") == 0 && PlayerPrefs.GetInt("CollectStar2X") >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
                if (Global.M_Type[2] == "G2XA" && PlayerPrefs.GetInt("Mission_Part2") == 0 && PlayerPrefs.GetInt("CollectStar2X") >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
                if (Global.M_Type[3] == "G2XA" && PlayerPrefs.GetInt("Mission_Part3") == 0 && PlayerPrefs.GetInt("CollectStar2X") >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));


                if (Global.M_Type[1] == "G2XO" && PlayerPrefs.GetInt("Mission_Part1") == 0 && Global.CollectStar2X >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
                if (Global.M_Type[2] == "G2XO" && PlayerPrefs.GetInt("Mission_Part2") == 0 && Global.CollectStar2X >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
                if (Global.M_Type[3] == "G2XO" && PlayerPrefs.GetInt("Mission_Part3") == 0 && Global.CollectStar2X >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));
            }
            if (other.gameObject.name == "shoe(Clone)")
            {
                Global.CollectSneakers++;
                PlayerPrefs.SetInt("CollectSneakers", PlayerPrefs.GetInt("CollectSneakers", 0) + 1);
                if (Global.M_Type[1] == "GSNA" && PlayerPrefs.GetInt("Mission_Part1") == 0 && PlayerPrefs.GetInt("CollectSneakers") >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
                if (Global.M_Type[2] == "GSNA" && PlayerPrefs.GetInt("Mission_Part2") == 0 && PlayerPrefs.GetInt("CollectSneakers") >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
                if (Global.M_Type[3] == "GSNA" && PlayerPrefs.GetInt("Mission_Part3") == 0 && PlayerPrefs.GetInt("CollectSneakers") >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));


                if (Global.M_Type[1] == "GSNO" && PlayerPrefs.GetInt("Mission_Part1") == 0 && Global.CollectSneakers >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
                if (Global.M_Type[2] == "GSNO" && PlayerPrefs.GetInt("Mission_Part2") == 0 && Global.CollectSneakers >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
                if (Global.M_Type[3] == "GSNO" && PlayerPrefs.GetInt("Mission_Part3") == 0 && Global.CollectSneakers >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));
                // The sneakers timer uses the same formula with the Sneakers pref. It is set after
                // the mission checks, and then the pickup is removed.
                Global.ShoeTimer = (int)(500 * (PlayerPrefs.GetFloat("Sneakers") + 1));
                StartCoroutine(DestroyOther(other.gameObject));
            }
            if (other.gameObject.name == "magnet(Clone)")
            {
                Global.CollectMagnets++;
                PlayerPrefs.SetInt("CollectMagnets", PlayerPrefs.GetInt("CollectMagnets", 0) + 1);
                if (Global.M_Type[1] == "GMGA" && PlayerPrefs.GetInt("Mission_Part1") == 0 && PlayerPrefs.GetInt("CollectMagnets") >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
                if (Global.M_Type[2] == "GMGA" && PlayerPrefs.GetInt("Mission_Part2") == 0 && PlayerPrefs.GetInt("CollectMagnets") >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
                if (Global.M_Type[3] == "GMGA" && PlayerPrefs.GetInt("Mission_Part3") == 0 && PlayerPrefs.GetInt("CollectMagnets") >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));


                if (Global.M_Type[1] == "GMGO" && PlayerPrefs.GetInt("Mission_Part1") == 0 && Global.CollectMagnets >= Global.M_Amount[1]) StartCoroutine(Complete_Mission_Part(1));
                if (Global.M_Type[2] == "GMGO" && PlayerPrefs.GetInt("Mission_Part2") == 0 && Global.CollectMagnets >= Global.M_Amount[2]) StartCoroutine(Complete_Mission_Part(2));
                if (Global.M_Type[3] == "GMGO" && PlayerPrefs.GetInt("Mission_Part3") == 0 && Global.CollectMagnets >= Global.M_Amount[3]) StartCoroutine(Complete_Mission_Part(3));
                // The magnet timer starts from a base of 1000: a Magnet pref of 0.5 gives 1500.
                Global.MagnetTimer = (int)(1000 * (PlayerPrefs.GetFloat("Magnet") + 1));
                StartCoroutine(DestroyOther(other.gameObject));
            }
            if (other.gameObject.name == "chest(Clone)")
            {
                Debug.Log("Yay Picked up a chest!");
                // A chest only raises the per-run chestPickups count. No mission check runs here.
                Global.chestPickups++;
                StartCoroutine(DestroyOther(other.gameObject));
            }
            if (other.gameObject.name == "Shine_Light(Clone)")
            {
                // Shine_Light pickups trigger only the shared bonus sound and the fly-off removal.
                StartCoroutine(DestroyOther(other.gameObject));
            }
        }
    }


    /// <summary>
    /// Tweens a collected pickup over 0.5 s to the camera's world x, with y 5 and z 10 more than
    /// its local position. It then destroys the pickup once the tween has had time to finish. The
    /// trigger handler starts it, so the pickup stays in the scene during that half second.
    /// </summary>
    public IEnumerator DestroyOther(GameObject destroyme)
    {
        LeanTween.move(destroyme, new Vector3(MainCam.transform.position.x, destroyme.transform.localPosition.y + 5, destroyme.transform.localPosition.z + 10), 0.5f, new Hashtable
                {
                    { "ease", LeanTweenType.easeOutSine }
                });


        yield return new WaitForSeconds(0.5f);
        Destroy(destroyme);
    }






    /// <summary>
    /// Type 1 is an obstacle hit and type 2 a fall into water. Nothing happens while the owl is
    /// active. Outside the tutorial the run ends: the save-me button appears, coins and high score
    /// are recorded, and the death sequence plays. Inside the tutorial the level prefabs restart
    /// and the temporary score resets, while the game mode stays as it was.
    /// </summary>
    public IEnumerator Died(int type)
    {
        if (Global.OnOwl == false)
        {
            if (Global.Tutorial == false)
            {
                Save_Me_Panel.GetComponent<save_me>().ShowButton();
                // DEAD mode plus a DeadTimer of 10 stop OnTriggerEnter from starting another
                // death. Bounce is cleared so an earlier bounce does not carry over.
                Global.GameMode = Global.DEAD;
                Global.Dead = true;
                Global.DeadTimer = 10;
                Global.Bounce = false;
                // The run's coins are added to the total at the moment of death, before the
                // save-me choice is known.
                Global.TotalCarrots += Global.Coins;
                if (type == 1) AudioSource.PlayClipAtPoint(bunny_hit_something, MainCam.transform.position);
                // The high score changes only on a strictly higher score. The newHighscore flag
                // makes the end screen show NEW HIGHSCORE.
                if (PlayerPrefs.GetInt("HighScore") < Global.Score)
                {
                    PlayerPrefs.SetInt("HighScore", Global.Score);
                    Debug.Log(PlayerPrefs.GetInt("HighScore").ToString());
                    Global.newHighscore = true;
                }


                // From here on Global.Saved is read again before every step. If it becomes true
                // during any wait, the rest of the animation and the score screen are skipped.
                yield return new WaitForSeconds(0.2f);
                Game_Panel.SetActiveRecursively(false);
                if (type == 1)
                {
                    if (!Global.Saved) animation.wrapMode = WrapMode.Once;
                    if (!Global.Saved) animation.CrossFade("death_01");
                    // The black rabbit is placed one unit lower in x than the player. Its z is
                    // then raised to -80 if it was below that.
                    if (!Global.Saved) BlackRabbit.transform.position = new Vector3(transform.position.x - 1, BlackRabbit.transform.position.y, BlackRabbit.transform.position.z);
                    if (!Global.Saved) if (BlackRabbit.transform.position.z < -80) BlackRabbit.transform.position = new Vector3(BlackRabbit.transform.position.x, BlackRabbit.transform.position.y, -80);

                    if (!Global.Saved)
                    {
                        LeanTween.moveZ(gameObject, -80f, 1.2f);
                        // Outside a tunnel the rabbit returns to RabbitHeight and the camera to
                        // 17.2. Inside one it goes to 7.8 and the camera to 9.8, both with
                        // easeOutSine over one second.
                        if (Global.inTheTunnel == false)
                        {
                            LeanTween.moveY(gameObject, Global.RabbitHeight, 1.0f, new Hashtable
                            {
                                { "ease", LeanTweenType.easeOutSine }
                            });
                            LeanTween.moveY(MainCam, 17.2f, 1.0f, new Hashtable
                            {
                                { "ease", LeanTweenType.easeOutSine }
                            });
                        }
                        else
                        {
                            LeanTween.moveY(gameObject, 7.8f, 1.0f, new Hashtable
                            {
                                { "ease", LeanTweenType.easeOutSine }
                            });
                            LeanTween.moveY(MainCam, 9.8f, 1.0f, new Hashtable
                            {
                                { "ease", LeanTweenType.easeOutSine }
                            });
                        }
                    }

                    // The black rabbit closes in just behind the player at a height that depends
                    // on the tunnel state. The move takes 1.2 s, matching the wait that follows.
                    if (!Global.Saved) if (Global.inTheTunnel == false) LeanTween.move(BlackRabbit, new Vector3(transform.position.x - 0.15f, 15.25f, -79.2f), 1.2f, new Hashtable
                            {
                                { "ease", LeanTweenType.easeOutSine }
                            });
                        else LeanTween.move(BlackRabbit, new Vector3(transform.position.x - 0.15f, 7.8f, -77.2f), 1.2f, new Hashtable
                            {
                                { "ease", LeanTweenType.easeOutSine }
                            });

                    if (!Global.Saved) yield return new WaitForSeconds(1.2f);

                    if (!Global.Saved)
                    {
                        // Sets the black rabbit's yaw to 270 and keeps its other axes.
                        // WrapMode.Once makes its next clips play a single time.
                        Quaternion blackRot = BlackRabbit.transform.rotation;
                        blackRot.eulerAngles = new Vector3(blackRot.eulerAngles.x, 270, blackRot.eulerAngles.z);
                        BlackRabbit.transform.rotation = blackRot;
                        BlackRabbit.animation.wrapMode = WrapMode.Once;

                        animation.CrossFade("stand_up");
                    }
                    if (!Global.Saved) yield return new WaitForSeconds(1.2f);
                    // After stand_up has had 1.2 s, the player switches to the hit clip in the
                    // same frame that the black rabbit kicks.
                    if (!Global.Saved) animation.Play("hit_02");

                    if (!Global.Saved)
                    {
                        BlackRabbit.animation.Play("kick");
                        AudioSource.PlayClipAtPoint(black_rabbit_punch_bunny, MainCam.transform.position);
                    }
                    if (!Global.Saved) yield return new WaitForSeconds(0.5f);
                    if (!Global.Saved) BlackRabbit.animation.Play("emotion_01");
                    // The player is knocked 0.95 up and 1.1 back in z over 0.6 s.
                    if (!Global.Saved) LeanTween.move(gameObject, new Vector3(transform.position.x, transform.position.y + 0.95f, transform.position.z - 1.1f), 0.6f);
                    if (!Global.Saved) yield return new WaitForSeconds(0.6f);
                    if (!Global.Saved)
                    {
                        LeanTween.move(gameObject, new Vector3(transform.position.x, transform.position.y - 1, transform.position.z), 0.6f);
                        // The drop takes 0.6 s, and the 1.6-second wait leaves another second
                        // before the save-me button is hidden.
                        yield return new WaitForSeconds(1.6f);
                        Save_Me_Panel.GetComponent<save_me>().StartCoroutine(Save_Me_Panel.GetComponent<save_me>().HideButton());
                    }

                    if (!Global.Saved) yield return new WaitForSeconds(0.7f);
                }
                else if (type == 2)
                {
                    //------------------------------------------------------------Play sound fallen in water
                    AudioSource.PlayClipAtPoint(bunny_fall_in_water, MainCam.transform.position);
                    // ClampForever holds the last frame of idle_4. The four separate 1.2-second
                    // waits (4.8 s in all) let a save interrupt between any two of them.
                    if (Global.Saved == false) animation.wrapMode = WrapMode.ClampForever;
                    if (Global.Saved == false) animation.CrossFade("idle_4");
                    if (Global.Saved == false) yield return new WaitForSeconds(1.2f);
                    if (Global.Saved == false) yield return new WaitForSeconds(1.2f);
                    if (Global.Saved == false) yield return new WaitForSeconds(1.2f);
                    if (Global.Saved == false) yield return new WaitForSeconds(1.2f);
                    if (Global.Saved == false) Save_Me_Panel.GetComponent<save_me>().StartCoroutine(Save_Me_Panel.GetComponent<save_me>().HideButton());
                }


                // Shows the score screen, announces a new high score once and clears the flag. It
                // also removes the power-up timer bars and resets HeartPrice to 1.
                if (Global.Saved == false)
                {
                    AudioSource.PlayClipAtPoint(show_score_after_die, MainCam.transform.position);
                    GetComponent<End_Game_Buttons>().StartCoroutine(GetComponent<End_Game_Buttons>().Init());
                    if (Global.newHighscore == true) Anchor.GetComponent<Home_Panel_Buttons>().StartCoroutine(Anchor.GetComponent<Home_Panel_Buttons>().Notification("NEW HIGHSCORE", PlayerPrefs.GetInt("HighScore").ToString()));
                    Global.newHighscore = false;
                    EasyTouchObj.GetComponent<SwipeJS>().RemoveAllTimerBars();

                    Global.HeartPrice = 1;
                }
                //Show player score screen
            }
            else
            {
                // During the tutorial a death only resets the level and the temporary score and
                // shows a retry notice. The run continues in its current game mode.
                MainCam.GetComponent<moveStuff>().clearPrefabs();
                MainCam.GetComponent<moveStuff>().StartPrefabs();
                Global.TempScore = 0;
                Anchor.GetComponent<Home_Panel_Buttons>().StartCoroutine(Anchor.GetComponent<Home_Panel_Buttons>().Notification("YOU FAILED : (", "TRY AGAIN"));
            }
        }
    }


    /// <summary>
    /// Runs the same end-of-run steps as the tail of Died, but directly. It also hides the game
    /// panel and the save-me button, resets NeedMoreHearts, and clears Global.Saved so the next
    /// death sequence is not skipped.
    /// </summary>
    public void ShowEnd()
    {
        Game_Panel.SetActiveRecursively(false);
        Save_Me_Panel.GetComponent<save_me>().StartCoroutine(Save_Me_Panel.GetComponent<save_me>().HideButton());

        AudioSource.PlayClipAtPoint(show_score_after_die, MainCam.transform.position);
        GetComponent<End_Game_Buttons>().StartCoroutine(GetComponent<End_Game_Buttons>().Init());
        if (Global.newHighscore == true) Anchor.GetComponent<Home_Panel_Buttons>().StartCoroutine(Anchor.GetComponent<Home_Panel_Buttons>().Notification("NEW HIGHSCORE", PlayerPrefs.GetInt("HighScore").ToString()));
        Global.newHighscore = false;
        EasyTouchObj.GetComponent<SwipeJS>().RemoveAllTimerBars();

        Global.HeartPrice = 1;
        Global.NeedMoreHearts = 0;
        Global.Saved = false;
    }
}
