/// <summary>
/// Spins the object about its z axis at 100 degrees per second while it is visible.
/// </summary>
[System.Serializable]
public class shoe : UnityEngine.MonoBehaviour {
    public void OnBecameVisible() => enabled = true;
    public void OnBecameInvisible() => enabled = false;
    public void Update() => transform.Rotate(0f, 0f, UnityEngine.Time.deltaTime * 100);
}
