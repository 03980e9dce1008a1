/*
 * Sound-effects on/off switch backed by the "Game Sounds" PlayerPrefs key, which defaults to 1 and
 * is read every frame by mutesounds. Start draws the saved state, and each click flips on, redraws
 * and saves. The Escape key also leaves this screen for "Scenes/0".
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SwitcherGS : MonoBehaviour
{
	public int on;

	[SerializeField]
	public GameObject button;

	[SerializeField]
	public GameObject switcher;

	public virtual void Start()
	{
		on = PlayerPrefs.GetInt("Game Sounds", 1);
		// Values other than 0 and 1 match no branch, so the switch keeps its scene placement and
		// ignores clicks.
		if (on == 0)
		{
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
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			global::UnityEngine.SceneManagement.SceneManager.LoadScene("Scenes/0");
		}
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
			// The value is written straight away, so the sound object follows the new setting on
			// the next frame.
			PlayerPrefs.SetInt("Game Sounds", on);
		}
		else if (on == 0)
		{
			button.GetComponent<SpriteRenderer>().color = new Color(0.98f, 0.18f, 0.23f);
			float x2 = 6.52f;
			Vector3 position2 = switcher.transform.position;
			position2.x = x2;
			switcher.transform.position = position2;
			on = 1;
			PlayerPrefs.SetInt("Game Sounds", on);
		}
	}

	public SwitcherGS()
	{
	}
}
