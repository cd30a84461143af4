/// <summary>
/// Starts the run_03 animation once, set to loop indefinitely.
/// </summary>
[System.Serializable]
public class bear : UnityEngine.MonoBehaviour {
    public virtual void Start() {
        animation.wrapMode = UnityEngine.WrapMode.Loop;
        animation.Play("run_03");
    }
}
