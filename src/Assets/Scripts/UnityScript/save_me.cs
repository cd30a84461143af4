/// <summary>
/// Runs the paid revive after the rabbit dies. Start caches scene objects and fills the heart
/// labels from the "Hearts" pref (default 5) and Global.HeartPrice, and ShowButton slides the save
/// button into view. Save_Me either spends hearts to revive or sends the player to the shop. A
/// revive hides the button, waits a second, re-centres the camera on the rabbit, places both
/// rabbits on the ground or in the tunnel, charges the price, raises it by 2, clears the Global
/// movement and death flags and resumes play. While Global.Saved is set and NeedMoreHearts is 0,
/// Save_Me returns at once.
/// </summary>
[System.Serializable]
public class save_me : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Signature for LeanTween ease methods, so that they can be stored in the options Hashtable
    /// under "ease".
    /// </summary>
    private delegate float EaseFunction(float start, float end, float value);
    private UnityEngine.GameObject Button_Save_me;
    private UILabel Hearts_Available;
    private UILabel Hearts_Needed;
    private UnityEngine.GameObject Rabbit;
    private UnityEngine.GameObject BlackRabbit;
    private UnityEngine.GameObject MainCam;
    private UnityEngine.GameObject Game_Panel;
    private Home_Panel_Buttons HPB;
    public SwipeJS EasyTouchObj;
    public void Start() {
        Button_Save_me = UnityEngine.GameObject.Find("Button_Save_me");
        // These lookups expect the named objects to exist in the scene: Find returns null for a
        // missing name, and GetComponent on null then throws.
        Hearts_Available = (UILabel)UnityEngine.GameObject.Find("Hearts_Available").GetComponent(typeof(UILabel));
        Hearts_Needed = (UILabel)UnityEngine.GameObject.Find("Hearts_Needed").GetComponent(typeof(UILabel));
        // 5 is the heart count used when the "Hearts" key has never been saved, and every read
        // below uses the same default.
        Hearts_Available.text = UnityEngine.PlayerPrefs.GetInt("Hearts", 5).ToString();
        Hearts_Needed.text = Global.HeartPrice.ToString();
        Rabbit = UnityEngine.GameObject.Find("Rabbit");
        BlackRabbit = UnityEngine.GameObject.Find("Black_Rabbit");
        MainCam = UnityEngine.GameObject.Find("Main Camera");
        Game_Panel = UnityEngine.GameObject.Find("Game_Panel");
        HPB = (Home_Panel_Buttons)UnityEngine.GameObject.Find("Anchor").GetComponent(typeof(Home_Panel_Buttons));
    }
    /// <summary>
    /// Refreshes both labels first, because the price and the stored hearts change after each
    /// revive, then tweens the button to y 0.67 over 1 s.
    /// </summary>
    public void ShowButton() {
        Hearts_Needed.text = Global.HeartPrice.ToString();
        Hearts_Available.text = UnityEngine.PlayerPrefs.GetInt("Hearts", 5).ToString();
        NGUITools.SetActive(Button_Save_me, true);
        System.Collections.Hashtable options = new System.Collections.Hashtable();
        options.Add("ease", new EaseFunction(LeanTween.easeInBack));
        LeanTween.moveY(Button_Save_me, 0.67f, 1f, options);
    }
    /// <summary>
    /// The button is deactivated only after the 0.5 s wait, so the hide tween can be seen; callers
    /// must start this with StartCoroutine.
    /// </summary>
    public System.Collections.IEnumerator HideButton() {
        System.Collections.Hashtable options = new System.Collections.Hashtable();
        options.Add("ease", new EaseFunction(LeanTween.easeOutBack));
        LeanTween.moveY(Button_Save_me, 1.4f, 0.5f, options);
        yield return new UnityEngine.WaitForSeconds(0.5f);
        NGUITools.SetActive(Button_Save_me, false);
    }
    /// <summary>
    /// Starts a 0.1 s tween to y 1.4 but deactivates the button in the same frame, without waiting.
    /// </summary>
    public void QuickHideButton() {
        System.Collections.Hashtable options = new System.Collections.Hashtable();
        options.Add("ease", new EaseFunction(LeanTween.easeOutBack));
        LeanTween.moveY(Button_Save_me, 1.4f, 0.1f, options);
        NGUITools.SetActive(Button_Save_me, false);
    }
    public System.Collections.IEnumerator Save_Me() {
        // Returns while a revive is in progress, so repeated taps cannot charge twice.
        if (Global.Saved && Global.NeedMoreHearts == 0) yield break;
        // Example: with 5 stored hearts and a price of 3 the revive runs and leaves 2; with a
        // price of 7 the shop branch runs instead.
        if (UnityEngine.PlayerPrefs.GetInt("Hearts", 5) >= Global.HeartPrice) {
            StartCoroutine_Auto(HideButton());
            Global.Saved = true;
            // The 1 s wait outlasts the 0.5 s hide tween before the game view comes back.
            yield return new UnityEngine.WaitForSeconds(1f);
            Game_Panel.SetActiveRecursively(true);
            // Only the camera's x changes, so it lines up with the rabbit and keeps its height and
            // depth.
            UnityEngine.Vector3 camPos = MainCam.transform.position;
            camPos.x = Rabbit.transform.position.x;
            MainCam.transform.position = camPos;
            UnityEngine.Vector3 rabbitPos = Rabbit.transform.position;
            // The rabbit is set to z -78, while the black rabbit starts at -79 and is tweened to
            // -77.2.
            rabbitPos.z = -78f;
            Rabbit.transform.position = rabbitPos;
            // Clears tweens still running on both rabbits, so that only the moves started below
            // act on them.
            LeanTween.cancel(Rabbit);
            LeanTween.cancel(BlackRabbit);
            if (!Global.inTheTunnel) {
                // On the ground the black rabbit starts at the rabbit's x and Global.RabbitHeight
                // and tweens over 1.2 s to 0.15 left of the rabbit; the rabbit snaps to y 16.
                LeanTween.move(BlackRabbit, new UnityEngine.Vector3(Rabbit.transform.position.x - 0.15f, 15.25f, -77.2f), 1.2f);
                BlackRabbit.transform.position = new UnityEngine.Vector3(Rabbit.transform.position.x, Global.RabbitHeight, -79f);
                UnityEngine.Vector3 groundPos = Rabbit.transform.position;
                groundPos.y = 16f;
                Rabbit.transform.position = groundPos;
            } else {
                // In the tunnel the same moves use y 7.8 for both rabbits.
                LeanTween.move(BlackRabbit, new UnityEngine.Vector3(Rabbit.transform.position.x - 0.15f, 7.8f, -77.2f), 1.2f);
                BlackRabbit.transform.position = new UnityEngine.Vector3(Rabbit.transform.position.x, 7.8f, -79f);
                UnityEngine.Vector3 tunnelPos = Rabbit.transform.position;
                tunnelPos.y = 7.8f;
                Rabbit.transform.position = tunnelPos;
            }
            // Zeroes only the black rabbit's y euler angle and keeps x and z.
            UnityEngine.Quaternion rotation = BlackRabbit.transform.rotation;
            UnityEngine.Vector3 euler = rotation.eulerAngles;
            euler.y = 0f;
            rotation.eulerAngles = euler;
            BlackRabbit.transform.rotation = rotation;
            // Charges the current price before raising it, so successive revives cost 3, then 5,
            // then 7.
            UnityEngine.PlayerPrefs.SetInt("Hearts", UnityEngine.PlayerPrefs.GetInt("Hearts", 5) - Global.HeartPrice);
            Global.HeartPrice += 2;
            Global.Pauze = false;
            Global.Dead = false;
            Rabbit.animation.Play("run_01");
            Rabbit.animation.wrapMode = UnityEngine.WrapMode.Loop;
            BlackRabbit.animation.Play("run_03");
            BlackRabbit.animation.wrapMode = UnityEngine.WrapMode.Loop;
            Global.Sliding = false;
            Global.Jumping = false;
            Global.Frozen = false;
            Global.BearFollowTimer = 500;
            Global.GameMode = Global.PLAYING;
            // removeSurroundingObjects(200) runs as a coroutine on the SwipeJS component rather
            // than on this one.
            EasyTouchObj.StartCoroutine_Auto(EasyTouchObj.removeSurroundingObjects(200));
            // Saved stays true for two more seconds, so the guard at the top still applies while
            // play restarts.
            yield return new UnityEngine.WaitForSeconds(2f);
            Global.Saved = false;
        } else {
            // Not enough hearts: pauses the game, stores the price in NeedMoreHearts, which lets
            // the next Save_Me past the guard, opens both HPB screens and hides the button.
            Global.Pauze = true;
            Global.NeedMoreHearts = Global.HeartPrice;
            Global.Saved = true;
            HPB.Shop_Button();
            HPB.Store_Button();
            StartCoroutine_Auto(HideButton());
        }
    }
}
