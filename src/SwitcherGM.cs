/*
 * Music on/off switch backed by the "Game Music" PlayerPrefs key, which defaults to 1 (on). Start
 * shows the saved state by tinting the button and sliding the switcher knob. Each click flips on,
 * redraws the same way and saves the new value at once, and mutemusic reads that value every
 * frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SwitcherGM : MonoBehaviour
{
	public int on;

	[SerializeField]
	public GameObject button;

	[SerializeField]
	public GameObject switcher;

	public virtual void Start()
	{
		on = PlayerPrefs.GetInt("Game Music", 1);
		// A stored value other than 0 or 1 matches neither branch, here or in OnMouseDown, so the
		// switch then neither redraws nor responds to clicks.
		if (on == 0)
		{
			// 0 means off, shown as a grey tint with the knob at x 4.91; 1 uses the red tint and x
			// 6.52.
			button.GetComponent<SpriteRenderer>().color = new Color(0.48f, 0.48f, 0.48f);
			float x = 4.91f;
			Vector3 position = switcher.transform.position;
			position.x = x;
			switcher.transform.position = position;
		}
		else if (on == 1)
		{
			button.GetComponent<SpriteRenderer>().color = new Color(0.98f, 0.18f, 0.23f);
			float x2 = 6.52f;
			Vector3 position2 = switcher.transform.position;
			position2.x = x2;
			switcher.transform.position = position2;
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		if (on == 1)
		{
			button.GetComponent<SpriteRenderer>().color = new Color(0.48f, 0.48f, 0.48f);
			float x = 4.91f;
			Vector3 position = switcher.transform.position;
			position.x = x;
			switcher.transform.position = position;
			on = 0;
			PlayerPrefs.SetInt("Game Music", on);
		}
		else if (on == 0)
		{
			button.GetComponent<SpriteRenderer>().color = new Color(0.98f, 0.18f, 0.23f);
			float x2 = 6.52f;
			Vector3 position2 = switcher.transform.position;
			position2.x = x2;
			switcher.transform.position = position2;
			on = 1;
			PlayerPrefs.SetInt("Game Music", on);
		}
	}

	public SwitcherGM()
	{
	}
}
