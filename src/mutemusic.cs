/*
 * Each frame, shows or hides the object named "Music" to follow the "Game Music" setting.
 */
using System;
using UnityEngine;

[Serializable]
public class mutemusic : MonoBehaviour
{
	[SerializeField]
	public GameObject music;

	public virtual void Start()
	{
		// GameObject.Find returns only active objects, so if Music is inactive at this point,
		// music stays null and nothing is toggled.
		music = GameObject.Find("Music");
	}

	public virtual void Update()
	{
		if (PlayerPrefs.GetInt("Game Music", 1) == 1)
		{
			if (music != null)
			{
				music.SetActive(true);
			}
		}
		else if (music != null)
		{
			music.SetActive(false);
		}
	}
}
