/*
 * Button that either fades and loads "Scenes/" plus scene or, when gameover is set, hides AdScreen
 * and shows the game over screen.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class loadscene : MonoBehaviour
{
	public bool gameover;

	[SerializeField]
	public GameObject GameoverScreen;

	[SerializeField]
	public GameObject AdScreen;

	[SerializeField]
	public timecontrol timee;

	[NonSerialized]
	public static int dontref;

	[SerializeField]
	public GameObject fade;

	public string scene;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator OnMouseDown()
	{
		if (!gameover)
		{
			fade.GetComponent<Animation>().Play("fading");
			yield return new WaitForSeconds(0.3f);
			global::UnityEngine.SceneManagement.SceneManager.LoadScene(RuntimeServices.op_Addition("Scenes/", scene));
		}
		else
		{
			dontref = 1;
			AdScreen.SetActive(false);
			GameoverScreen.SetActive(true);
			// Setting Lose stops back from toggling pause. Setting time2 to 0 makes the remaining
			// time negative, so timecontrol stops updating its text and timestats.
			clkingontheball.Lose = true;
			timee.time2 = 0f;
		}
	}
}
