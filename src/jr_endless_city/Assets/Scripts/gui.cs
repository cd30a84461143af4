/*
 * Shows the shared Global.Coins count in the Score label, which starts at "0" until DrawScore
 * refreshes it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class gui : MonoBehaviour
{
	public UILabel Score;

	public virtual void Start()
	{
		Score.text = "0";
	}

	public virtual void DrawScore()
	{
		Score.text = RuntimeServices.op_Addition(string.Empty, Global.Coins.ToString());
	}
}
