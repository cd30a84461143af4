/// <summary>
/// Plays an animal sound when this trigger collider touches an object named after that animal. Each
/// name matches both the prefab name and the "(Clone)" name that Unity gives instantiated copies.
/// Every contact is logged first, and each animal has its own check.
/// </summary>
[System.Serializable]
public class sounds : UnityEngine.MonoBehaviour {
    public UnityEngine.AudioClip gallop;
    public UnityEngine.AudioClip hippo1;
    public UnityEngine.AudioClip hippo2;
    public UnityEngine.AudioClip lion;
    public UnityEngine.AudioClip elephant;
    public UnityEngine.AudioClip crocodile;
    public UnityEngine.GameObject PlayerPos;
    public void OnTriggerEnter(UnityEngine.Collider other) {
        UnityEngine.Debug.Log("Collide:" + other.name);
        // Names must match exactly, including case; any other name is only logged.
        if (other.name == "HIPPOPOTAMUS" || other.name == "HIPPOPOTAMUS(Clone)") {
            UnityEngine.Debug.Log("Collide with HIPPOPOTAMUS!");
            // PlayClipAtPoint creates a temporary audio source, so the sound plays at the player's
            // position, not at the collider's.
            UnityEngine.AudioSource.PlayClipAtPoint(hippo1, PlayerPos.transform.position);
        }
        if (other.name == "ZEBRA" || other.name == "ZEBRA(Clone)") {
            UnityEngine.Debug.Log("Collide with ZEBRA!");
            // Zebra contacts play the gallop clip.
            UnityEngine.AudioSource.PlayClipAtPoint(gallop, PlayerPos.transform.position);
        }
        if (other.name == "LION" || other.name == "LION(Clone)") {
            UnityEngine.Debug.Log("Collide with LION!");
            UnityEngine.AudioSource.PlayClipAtPoint(lion, PlayerPos.transform.position);
        }
        if (other.name == "ELEPHANT" || other.name == "ELEPHANT(Clone)") {
            UnityEngine.Debug.Log("Collide with ELEPHANT!");
            UnityEngine.AudioSource.PlayClipAtPoint(elephant, PlayerPos.transform.position);
        }
        if (other.name == "CROCODILE" || other.name == "CROCODILE(Clone)") {
            UnityEngine.Debug.Log("Collide with CROCODILE!");
            UnityEngine.AudioSource.PlayClipAtPoint(crocodile, PlayerPos.transform.position);
        }
    }
}
