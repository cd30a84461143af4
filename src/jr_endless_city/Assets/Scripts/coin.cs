/*
 * Defines a carrot pickup. While on screen it spins, and while the magnet timer runs it flies
 * toward the player. When the player touches it, it adds to the run and saved totals, checks
 * carrot missions, plays a sound, redraws the score and destroys itself. Start must find "Rabbit"
 * before Update or OnTriggerEnter use PlayerPos.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class coin : MonoBehaviour
{
	public AudioClip get_carrot;

	/// <summary>
	/// Stays null until the pickup is first visible, so the spin tween is created only once.
	/// </summary>
	private object tween;

	private GameObject PlayerPos;

	public virtual void OnBecameVisible()
	{
		// OnBecameInvisible turns this off again, so off-screen pickups skip the magnet check in
		// Update.
		enabled = true;
		if (RuntimeServices.EqualityOperator(tween, null))
		{
			Hashtable hashtable = new Hashtable();
			// With repeat set to -1, the tween turns the pickup 720 degrees (two full turns) every
			// 2 seconds.
			hashtable.Add("repeat", -1);
			hashtable.Add("loopType", LeanTweenType.once);
			tween = LeanTween.rotateY(gameObject, 720, 2, hashtable);
		}
	}

	public virtual void Start()
	{
		PlayerPos = GameObject.Find("Rabbit");
	}

	public virtual void OnBecameInvisible()
	{
		enabled = false;
	}

	public virtual void Update()
	{
		if (Global.MagnetTimer > 0)
		{
			// Only pulls when strictly under 12 units away: a distance of 11.9 pulls, 12 does not.
			// Each frame starts a new 0.3 second move to a point 1 unit above the player.
			if (!(Vector3.Distance(transform.position, PlayerPos.transform.position) >= 12))
			{
				LeanTween.move(gameObject, new Vector3(PlayerPos.transform.position.x, PlayerPos.transform.position.y + 1, PlayerPos.transform.position.z), 0.3f);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			// When the "coinsx2" pref equals 1, a pickup gives 2 carrots, 20 score and 2 coins
			// instead of 1, 10 and 1.
			if (PlayerPrefs.GetInt("coinsx2", 0) == 1)
			{
				Global.PickupCarrots += 2;
				Global.TempScore += 20;
				Global.Coins += 2;
			}
			else
			{
				Global.PickupCarrots++;
				Global.TempScore += 10;
				Global.Coins++;
			}
			if (PlayerPrefs.GetInt("coinsx2", 0) == 1)
			{
				// The saved "Carrots" pref keeps the carrot total between sessions.
				PlayerPrefs.SetInt("Carrots", PlayerPrefs.GetInt("Carrots") + 2);
			}
			else
			{
				PlayerPrefs.SetInt("Carrots", PlayerPrefs.GetInt("Carrots") + 1);
			}
			if (PlayerPrefs.GetInt("coinsx2", 0) == 1)
			{
				PlayerPrefs.SetInt("PickupCarrots", PlayerPrefs.GetInt("PickupCarrots", 0) + 2);
			}
			else
			{
				PlayerPrefs.SetInt("PickupCarrots", PlayerPrefs.GetInt("PickupCarrots", 0) + 1);
			}
			// "CARA" missions compare the saved lifetime count, while "CARO" missions compare this
			// run's Global.PickupCarrots. A part counts as open while its Mission_Part pref is 0.
			if (Global.M_Type[1] == "CARA" && PlayerPrefs.GetInt("Mission_Part1") == 0 && PlayerPrefs.GetInt("PickupCarrots") >= Global.M_Amount[1])
			{
				((rabbit)PlayerPos.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)PlayerPos.GetComponent(typeof(rabbit))).Complete_Mission_Part(1));
			}
			if (Global.M_Type[2] == "CARA" && PlayerPrefs.GetInt("Mission_Part2") == 0 && PlayerPrefs.GetInt("PickupCarrots") >= Global.M_Amount[2])
			{
				((rabbit)PlayerPos.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)PlayerPos.GetComponent(typeof(rabbit))).Complete_Mission_Part(2));
			}
			if (Global.M_Type[3] == "CARA" && PlayerPrefs.GetInt("Mission_Part3") == 0 && PlayerPrefs.GetInt("PickupCarrots") >= Global.M_Amount[3])
			{
				((rabbit)PlayerPos.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)PlayerPos.GetComponent(typeof(rabbit))).Complete_Mission_Part(3));
			}
			if (Global.M_Type[1] == "CARO" && PlayerPrefs.GetInt("Mission_Part1") == 0 && Global.PickupCarrots >= Global.M_Amount[1])
			{
				((rabbit)PlayerPos.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)PlayerPos.GetComponent(typeof(rabbit))).Complete_Mission_Part(1));
			}
			if (Global.M_Type[2] == "CARO" && PlayerPrefs.GetInt("Mission_Part2") == 0 && Global.PickupCarrots >= Global.M_Amount[2])
			{
				((rabbit)PlayerPos.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)PlayerPos.GetComponent(typeof(rabbit))).Complete_Mission_Part(2));
			}
			if (Global.M_Type[3] == "CARO" && PlayerPrefs.GetInt("Mission_Part3") == 0 && Global.PickupCarrots >= Global.M_Amount[3])
			{
				((rabbit)PlayerPos.GetComponent(typeof(rabbit))).StartCoroutine_Auto(((rabbit)PlayerPos.GetComponent(typeof(rabbit))).Complete_Mission_Part(3));
			}
			// The sound plays at the player's position because this object is destroyed right
			// after.
			AudioSource.PlayClipAtPoint(get_carrot, PlayerPos.transform.position);
			((gui)PlayerPos.GetComponent(typeof(gui))).DrawScore();
			UnityEngine.Object.Destroy(gameObject);
		}
	}
}
