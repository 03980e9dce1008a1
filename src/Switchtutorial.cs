/*
 * Tutorial switch with inverted storage: the "First Play" key is 0 while the tutorial is on and 1
 * once it is off, with a default of 0. Start draws that state. Each click flips it, redraws, and
 * writes the new value to both "First Play" and "Show powerups". Tutorial reads "First Play" in
 * its own Start.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Switchtutorial : MonoBehaviour
{
	public int on;

	[SerializeField]
	public GameObject button;

	[SerializeField]
	public GameObject switcher;

	public virtual void Start()
	{
		on = PlayerPrefs.GetInt("First Play", 0);
		// 1 means off, shown as a grey tint with the knob at 4.91; 0 means on, shown as a red tint
		// with the knob at 6.52.
		if (on == 1)
		{
			button.GetComponent<SpriteRenderer>().color = new Color(0.48f, 0.48f, 0.48f);
			float x = 4.91f;
			Vector3 position = switcher.transform.position;
			position.x = x;
			switcher.transform.position = position;
		}
		else if (on == 0)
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
		if (on == 0)
		{
			button.GetComponent<SpriteRenderer>().color = new Color(0.48f, 0.48f, 0.48f);
			float x = 4.91f;
			Vector3 position = switcher.transform.position;
			position.x = x;
			switcher.transform.position = position;
			on = 1;
			PlayerPrefs.SetInt("First Play", on);
			// Both keys always receive the same 0 or 1.
			PlayerPrefs.SetInt("Show powerups", on);
		}
		else if (on == 1)
		{
			button.GetComponent<SpriteRenderer>().color = new Color(0.98f, 0.18f, 0.23f);
			float x2 = 6.52f;
			Vector3 position2 = switcher.transform.position;
			position2.x = x2;
			switcher.transform.position = position2;
			on = 0;
			PlayerPrefs.SetInt("First Play", on);
			PlayerPrefs.SetInt("Show powerups", on);
		}
	}
}
