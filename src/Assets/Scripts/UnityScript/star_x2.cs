/// <summary>
/// Spins the object about its y axis at 100 degrees per second while it is visible.
/// </summary>
[System.Serializable]
public class star_x2 : UnityEngine.MonoBehaviour {
    public void OnBecameVisible() => enabled = true;
    public void OnBecameInvisible() => enabled = false;
    public void Update() => transform.Rotate(0f, UnityEngine.Time.deltaTime * 100, 0f);
}
