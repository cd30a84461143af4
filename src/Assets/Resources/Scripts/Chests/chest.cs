/// <summary>
/// Plays a chest-opening sequence: it picks one of six rewards at random, animates the chest and
/// the chosen reward model, grants the reward and shows a notification. Awake records the starting
/// pose of the chest and of every reward. Each run of AnimateChest, started through AgainPlease,
/// resets to that pose first, so runs can repeat. Shields, hearts, owls and carrots are granted
/// through Anchor. The other two rewards bump PlayerPrefs counters, which unlock a character when
/// they reach an exact total.
/// </summary>
[System.Serializable]
public class chest : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject MainCam;
    /// <summary>
    /// Indexed by reward kind throughout AnimateChest: 0 pumpkin, 1 shields, 2 hearts, 3 owls, 4
    /// carrots, 5 santa hat; Rewards_name, Rewards_transform_position and Rewards_transform_scale
    /// use the same indices and need at least six elements.
    /// </summary>
    public UnityEngine.GameObject[] Rewards;
    public string[] Rewards_name;
    public UnityEngine.Vector3[] Rewards_transform_position;
    public UnityEngine.Vector3[] Rewards_transform_scale;
    /// <summary>
    /// Despite its type, this holds only the chest's world position captured in Awake.
    /// </summary>
    public UnityEngine.Vector3 chest_transform;
    public Home_Panel_Buttons Anchor;
    public rabbit Rabbit;

    /// <summary>
    /// Snapshots run before any AnimateChest call, so later runs can undo the moves and scales left
    /// by earlier tweens.
    /// </summary>
    public virtual void Awake() {
        chest_transform = transform.position;
        Rewards_transform_position[0] = Rewards[0].transform.position;
        Rewards_transform_scale[0] = Rewards[0].transform.localScale;
        Rewards_transform_position[1] = Rewards[1].transform.position;
        Rewards_transform_scale[1] = Rewards[1].transform.localScale;
        Rewards_transform_position[2] = Rewards[2].transform.position;
        Rewards_transform_scale[2] = Rewards[2].transform.localScale;
        Rewards_transform_position[3] = Rewards[3].transform.position;
        Rewards_transform_scale[3] = Rewards[3].transform.localScale;
        Rewards_transform_position[4] = Rewards[4].transform.position;
        Rewards_transform_scale[4] = Rewards[4].transform.localScale;
        Rewards_transform_position[5] = Rewards[5].transform.position;
        Rewards_transform_scale[5] = Rewards[5].transform.localScale;
    }

    public virtual void Start() {
    }

    public virtual int DoRandom() {
        // Yields 1..50 (51 only when Random.value is exactly 1, which matches no branch and keeps
        // 1); odds are 1 at 60%, 2 at 20%, 3 at 10%, 5 at 8% and 10 at 2%.
        int random_1to50 = (int)(UnityEngine.Random.value * 50 + 1);
        int number = 1;
        if (random_1to50 < 31) number = 1;
        if ((random_1to50 > 30) && (random_1to50 < 41)) number = 2;
        if ((random_1to50 > 40) && (random_1to50 < 46)) number = 3;
        if ((random_1to50 > 45) && (random_1to50 < 50)) number = 5;
        if (random_1to50 == 50) number = 10;
        return number;
    }

    public virtual int DoRandomCarrots() {
        // Half the rolls (1..50) draw random_1to4 and give 100 plus 100 per step, e.g. 3 gives
        // 400; 51..80 give 1000, 81..95 give 1500 and 96..100 give 2500.
        int random_1to100 = (int)(UnityEngine.Random.value * 100 + 1);
        int number = 200;
        if (random_1to100 < 51) {
            int random_1to4 = (int)(UnityEngine.Random.value * 4 + 1);
            number = (random_1to4 * 100) + 100;
        }
        if ((random_1to100 > 50) && (random_1to100 < 81)) number = 1000;
        if ((random_1to100 > 80) && (random_1to100 < 96)) number = 1500;
        if (random_1to100 > 95) number = 2500;
        return number;
    }

    public virtual System.Collections.IEnumerator AnimateChest(int type) {
        // Rolls 1..49, weighted as: 12 pumpkin, 13 santa hat, 17 carrots, 2 hearts, 3 owls, 2
        // shields.
        int rndReward = (int)(UnityEngine.Random.value * 49 + 1);
        int currentReward = 0;
        if (rndReward < 13) currentReward = 0;
        if ((rndReward > 12) && (rndReward < 26)) currentReward = 5;
        if ((rndReward > 25) && (rndReward < 43)) currentReward = 4;
        if ((rndReward > 42) && (rndReward < 45)) currentReward = 2;
        if ((rndReward > 44) && (rndReward < 48)) currentReward = 3;
        if ((rndReward > 47) && (rndReward < 50)) currentReward = 1;
        // Counted before any animation, in both the static Global field and PlayerPrefs, so the
        // token is kept even if the coroutine stops early.
        if ((currentReward == 5) || (currentReward == 0)) {
            Global.CollectCharTokens += 1;
            UnityEngine.PlayerPrefs.SetInt("CollectCharTokens", UnityEngine.PlayerPrefs.GetInt("CollectCharTokens", 0) + 1);
        }
        // Only the chosen reward model stays active for the show.
        Rewards[0].SetActiveRecursively(false);
        Rewards[1].SetActiveRecursively(false);
        Rewards[2].SetActiveRecursively(false);
        Rewards[3].SetActiveRecursively(false);
        Rewards[4].SetActiveRecursively(false);
        Rewards[5].SetActiveRecursively(false);
        Rewards[currentReward].SetActiveRecursively(true);
        // Saved so the camera can be put back at the end when type is not 1.
        UnityEngine.Vector3 tempcampos = MainCam.transform.position;
        UnityEngine.Quaternion tempcamrot = MainCam.transform.rotation;
        MainCam.transform.position = new UnityEngine.Vector3(0.5f, 1.17f, -199.07f);
        MainCam.transform.rotation = UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(11.8f, 270, 0));
        // Restores the Awake poses, undoing the drop, rise and scale-up of the previous run.
        transform.position = chest_transform;
        Rewards[0].transform.position = Rewards_transform_position[0];
        Rewards[0].transform.localScale = Rewards_transform_scale[0];
        Rewards[1].transform.position = Rewards_transform_position[1];
        Rewards[1].transform.localScale = Rewards_transform_scale[1];
        Rewards[2].transform.position = Rewards_transform_position[2];
        Rewards[2].transform.localScale = Rewards_transform_scale[2];
        Rewards[3].transform.position = Rewards_transform_position[3];
        Rewards[3].transform.localScale = Rewards_transform_scale[3];
        Rewards[4].transform.position = Rewards_transform_position[4];
        Rewards[4].transform.localScale = Rewards_transform_scale[4];
        Rewards[5].transform.position = Rewards_transform_position[5];
        Rewards[5].transform.localScale = Rewards_transform_scale[5];
        // The chest grows from the tiny scale set at the end of the last run while spinning 1530
        // degrees (four turns plus 90); the 2.5 s wait lets both 2 s tweens finish.
        LeanTween.scale(gameObject, new UnityEngine.Vector3(0.015f, 0.015f, 0.015f), 2, new System.Collections.Hashtable{{"ease", LeanTweenType.easeOutSine}});
        LeanTween.rotateY(gameObject, 1530, 2, new System.Collections.Hashtable{{"ease", LeanTweenType.easeOutSine}});
        yield return new UnityEngine.WaitForSeconds(2.5f);
        // Opens at a fifth of normal speed.
        animation["open"].speed = 0.2f;
        animation.Play("open");
        if (currentReward == 3) Rewards[3].animation.Play();
        yield return new UnityEngine.WaitForSeconds(1);
        // Amount shown in the notification; only shields and carrots set it from a roll.
        int rewarded = 0;
        if (currentReward == 0) {
            UnityEngine.PlayerPrefs.SetInt("pumpkins", UnityEngine.PlayerPrefs.GetInt("pumpkins", 0) + 1);
            UnityEngine.Debug.Log("Pumpkins=" + UnityEngine.PlayerPrefs.GetInt("pumpkins"));
        }
        if (currentReward == 1) {
            rewarded = DoRandom();
            Anchor.AddShields(rewarded);
        }
        if (currentReward == 2) Anchor.AddHearts(1);
        if (currentReward == 3) Anchor.AddOwls(1);
        if (currentReward == 4) {
            rewarded = DoRandomCarrots();
            Anchor.AddCarrots(rewarded);
        }
        if (currentReward == 5) {
            UnityEngine.PlayerPrefs.SetInt("santahats", UnityEngine.PlayerPrefs.GetInt("santahats", 0) + 1);
            UnityEngine.Debug.Log("Santahats=" + UnityEngine.PlayerPrefs.GetInt("santahats"));
        }
        if ((currentReward != 1) && (currentReward != 4)) rewarded = 1;
        string extraS = null;
        // An S is added only for more than one shield; DoRandom never returns 0, so the rest read
        // singular.
        if ((currentReward == 1) && (rewarded != 1)) extraS = "S"; else extraS = string.Empty;
        // For carrots rolled at 1000 the body reads "1000 " followed by Rewards_name[4].
        Anchor.StartCoroutine(Anchor.NotificationL("YOUR REWARD", rewarded + " " + Rewards_name[currentReward] + extraS));
        // Drops the chest 5 units while the chosen reward tweens in place.
        LeanTween.moveY(gameObject, transform.position.y - 5, 1, new System.Collections.Hashtable{{"ease", LeanTweenType.easeOutElastic}});
        LeanTween.moveY(Rewards[currentReward], Rewards[currentReward].transform.position.y, 1, new System.Collections.Hashtable{{"ease", LeanTweenType.easeOutElastic}});
        // Spin totals differ by reward: 1530 degrees for most, 1350 for the pumpkin, 1440 for
        // hearts.
        if ((currentReward == 1) || (currentReward == 3) || (currentReward == 4) || (currentReward == 5)) LeanTween.rotateY(Rewards[currentReward], 1530, 3, new System.Collections.Hashtable{{"ease", LeanTweenType.easeOutElastic}});
        if (currentReward == 0) LeanTween.rotateY(Rewards[currentReward], 1350, 3, new System.Collections.Hashtable{{"ease", LeanTweenType.easeOutElastic}});
        if (currentReward == 2) LeanTween.rotateY(Rewards[currentReward], 1440, 3, new System.Collections.Hashtable{{"ease", LeanTweenType.easeOutElastic}});
        // Most rewards grow to twice their stored scale; the owl is instead moved to its parent's
        // origin and scaled to a fixed 80.
        if (currentReward != 3) LeanTween.scale(Rewards[currentReward], new UnityEngine.Vector3(Rewards_transform_scale[currentReward].x * 2, Rewards_transform_scale[currentReward].y * 2, Rewards_transform_scale[currentReward].z * 2), 2, new System.Collections.Hashtable{{"ease", LeanTweenType.easeOutElastic}});
        else {
            Rewards[currentReward].transform.localPosition = new UnityEngine.Vector3(0, 0, 0);
            LeanTween.scale(Rewards[currentReward], new UnityEngine.Vector3(80, 80, 80), 2, new System.Collections.Hashtable{{"ease", LeanTweenType.easeOutElastic}});
        }
        yield return new UnityEngine.WaitForSeconds(3.5f);
        animation.Play("close");
        // The checks use equality, and each counter rises by one per run, so each unlock triggers
        // once; the Char flags also stop repeats.
        if ((UnityEngine.PlayerPrefs.GetInt("pumpkins") == 50) && (UnityEngine.PlayerPrefs.GetInt("Char6") == 0)) {
            Anchor.StartCoroutine(Anchor.NotificationL("YOU UNLOCKED", "HALLOWEEN BUNNY"));
            UnityEngine.PlayerPrefs.SetInt("Char6", 1);
        }
        if ((UnityEngine.PlayerPrefs.GetInt("santahats") == 100) && (UnityEngine.PlayerPrefs.GetInt("Char7") == 0)) {
            Anchor.StartCoroutine(Anchor.NotificationL("YOU UNLOCKED", "SANTA BUNNY"));
            UnityEngine.PlayerPrefs.SetInt("Char7", 1);
        }
        // Type 1 sends the camera to a fixed pose; any other type restores the pose saved before
        // the show.
        if (type == 1) {
            MainCam.transform.position = new UnityEngine.Vector3(2.4f, 18.0318f, -105.2f);
            MainCam.transform.rotation = UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(11.8f, 270, 0));
        } else {
            MainCam.transform.position = tempcampos;
            MainCam.transform.rotation = tempcamrot;
        }
        // Shrinks the chest nearly out of sight and clears its spin; the next run scales it up
        // from here.
        transform.localScale = new UnityEngine.Vector3(0.001f, 0.001f, 0.001f);
        transform.rotation = UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(0, 0, 0));
        // Stops the owl animation started when the chest opened.
        if (currentReward == 3) Rewards[3].animation.Stop();
    }

    /// <summary>
    /// Runs the sequence as a coroutine on this component, so Unity halts it if this object is
    /// disabled or destroyed.
    /// </summary>
    public virtual void AgainPlease(int type) => this.StartCoroutine(AnimateChest(type));
}
