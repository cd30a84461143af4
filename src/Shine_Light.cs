/*
 * Spins its object around the z axis while it is rendered, and on becoming visible starts
 * repeating ping-pong scale tweens with LeanTween.
 */
using UnityEngine;
using System.Collections;

#pragma warning disable 168
#pragma warning disable 219
[System.Serializable]
public class Shine_Light : MonoBehaviour
{
	
	public IEnumerator OnBecameVisible()
	{
		this.enabled = true;
		LeanTween.scale(this.gameObject, new Vector3(3, 3, 0), 1f, new Hashtable(){{"repeat", -1}, {"loopType", LeanTweenType.pingPong}, {"ease", LeanTweenType.easeOutElastic}});
		yield return new WaitForSeconds(1f);
		LeanTween.scale(this.gameObject, new Vector3(1.5f, 1.5f, 0), 0.5f, new Hashtable(){{"repeat", -1}, {"loopType", LeanTweenType.pingPong}, {"ease", LeanTweenType.easeInSine}});
		yield return new WaitForSeconds(0.5f);
	}
	
	public void OnBecameInvisible()
	{
		// Disabling stops Update, so spinning pauses offscreen; the tweens are not cancelled here.
		this.enabled = false;
	}
	
	public void Update()
	{
		// Scaling by deltaTime gives 60 degrees per second at any frame rate.
		this.transform.Rotate(0, 0, Time.deltaTime * 60);
	}
	
}
