/*
 * Each frame, enables the sound object while "Game Sounds" is 1 (the default) and disables it for
 * any other value.
 */
using System;
using UnityEngine;

[Serializable]
public class mutesounds : MonoBehaviour
{
	[SerializeField]
	public GameObject sound;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (PlayerPrefs.GetInt("Game Sounds", 1) == 1)
		{
			sound.SetActive(true);
		}
		else
		{
			sound.SetActive(false);
		}
	}
}
