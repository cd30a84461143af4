/// <summary>
/// Spins the object about its vertical axis, pausing Update whenever no camera renders it.
/// </summary>
[System.Serializable]
public class chest_anim : UnityEngine.MonoBehaviour {
    public virtual void OnBecameVisible() => this.enabled = true;
    public virtual void OnBecameInvisible() => this.enabled = false;
    public virtual void Update() => transform.Rotate(0, -UnityEngine.Time.deltaTime * 100, 0);
}
