/*
 * Handles the Escape key for pausing and leaving. During play it toggles the pause object and the
 * time scale, tracking the state in x. After a loss with the game over screen shown, it loads
 * "Scenes/0". On a main menu screen (mainmenu 1) it fades and then loads "Scenes/0".
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class back : MonoBehaviour
{
	public int x;

	[SerializeField]
	public GameObject pause;

	public int mainmenu;

	public virtual void Start()
	{
		x = 0;
	}

	public virtual void Update()
	{
		bool lose = true;
		if (Input.GetKeyDown(KeyCode.Escape) && x == 0 && clkingontheball.Lose != lose && mainmenu == 0)
		{
			pause.SetActive(true);
			Time.timeScale = 0f;
			x = 1;
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && x == 1 && clkingontheball.Lose != lose && mainmenu == 0)
		{
			pause.SetActive(false);
			Time.timeScale = 1f;
			x = 0;
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && x == 0 && Stages.gameOverShown == 1 && mainmenu == 0)
		{
			global::UnityEngine.SceneManagement.SceneManager.LoadScene("Scenes/0");
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && mainmenu == 1)
		{
			StartCoroutine(fade());
		}
	}

	public virtual IEnumerator fade()
	{
		// The 0.3 s wait uses scaled time, so it ends only while the time scale is above 0.
		pause.GetComponent<Animation>().Play("fading");
		yield return new WaitForSeconds(0.3f);
		global::UnityEngine.SceneManagement.SceneManager.LoadScene("Scenes/0");
	}
}
