/// <summary>
/// Loops the "sitting" animation from Start; becoming visible or invisible turns this component on
/// or off.
/// </summary>
[System.Serializable]
public class rabbittest : UnityEngine.MonoBehaviour {
    public void OnBecameVisible() => enabled = true;
    public void OnBecameInvisible() => enabled = false;
    public void Start() {
        animation.wrapMode = UnityEngine.WrapMode.Loop;
        animation.Play("sitting");
    }
    public void Update() {
    }
}
