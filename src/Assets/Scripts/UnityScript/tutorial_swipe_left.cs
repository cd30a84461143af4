/// <summary>
/// Loops a swipe hint on the sprite "Tutorial_Finger_Sprite_Left". Each cycle eases its z rotation
/// to 15 degrees over 0.9 s, then snaps it to -30 in 0.1 s. AgainPlease then starts a new
/// FingerMove, so the animation repeats without end.
/// </summary>
[System.Serializable]
public class tutorial_swipe_left : UnityEngine.MonoBehaviour {
    private UnityEngine.GameObject Tutorial_Finger_Sprite;
    public void Start() {
        Tutorial_Finger_Sprite = UnityEngine.GameObject.Find("Tutorial_Finger_Sprite_Left");
        StartCoroutine_Auto(FingerMove());
    }
    public System.Collections.IEnumerator FingerMove() {
        System.Collections.Hashtable options = new System.Collections.Hashtable();
        options.Add("ease", LeanTweenType.easeOutSine);
        LeanTween.rotateZ(Tutorial_Finger_Sprite, 15f, 0.9f, options);
        yield return new UnityEngine.WaitForSeconds(0.9f);
        LeanTween.rotateZ(Tutorial_Finger_Sprite, -30f, 0.1f);
        yield return new UnityEngine.WaitForSeconds(0.1f);
        // The new coroutine starts as this one finishes, so only one FingerMove runs at a time.
        AgainPlease();
    }
    public void AgainPlease() => StartCoroutine_Auto(FingerMove());
}
