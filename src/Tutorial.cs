/*
 * On a first play, shows the tutorial object ae and hides it once stage 2 begins. During stage 1
 * of a first play, it also shows Scren3 the first time the score falls to 0 or below.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Tutorial : MonoBehaviour
{
	public int firstplay;

	[SerializeField]
	public GameObject ae;

	[SerializeField]
	public Score Score;

	[SerializeField]
	public Stages Stage;

	public int Screen3;

	[SerializeField]
	public GameObject Scren3;

	public virtual void Start()
	{
		Screen3 = 0;
		firstplay = PlayerPrefs.GetInt("First Play", 0);
		FP();
	}

	public virtual void Update()
	{
		if (Stage.Stage == 2)
		{
			ae.SetActive(false);
		}
		if (Stage.Stage == 1 && firstplay == 0 && this.Score.score <= 0 && Screen3 == 0)
		{
			Scren3.SetActive(true);
			// This latch activates Scren3 only once per scene load; Start resets it to 0.
			Screen3 = 1;
		}
	}

	public virtual void FP()
	{
		if (firstplay == 0)
		{
			ae.SetActive(true);
		}
	}
}
