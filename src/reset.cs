/*
 * Answer button in the reset dialog. Yes deletes every PlayerPrefs key and reloads "Scenes/0"; no
 * hides the dialog and sets the reset switch back to off.
 */
using System;
using UnityEngine;

[Serializable]
public class reset : MonoBehaviour
{
	public int yes;

	public int no;

	[SerializeField]
	public GameObject Hide;

	[SerializeField]
	public Switcherreset Switcherreset;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		// If both flags are 1 or both are 0, neither branch runs.
		if (yes == 1 && no == 0)
		{
			PlayerPrefs.DeleteAll();
			global::UnityEngine.SceneManagement.SceneManager.LoadScene("Scenes/0");
		}
		if (no == 1 && yes == 0)
		{
			Hide.SetActive(false);
			this.Switcherreset.off();
		}
	}
}
