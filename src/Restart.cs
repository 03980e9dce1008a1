/*
 * Restarts on click: restores normal time, clears clkingontheball.check, plays the fade animation,
 * and after 0.3 s loads "Scenes/" plus scene.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Restart : MonoBehaviour
{
	public string scene;

	[SerializeField]
	public GameObject fade;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator OnMouseDown()
	{
		// This is set before waiting because WaitForSeconds counts scaled time and would never
		// finish while the time scale is 0.
		Time.timeScale = 1f;
		clkingontheball.check = 0;
		fade.GetComponent<Animation>().Play("fading");
		yield return new WaitForSeconds(0.3f);
		global::UnityEngine.SceneManagement.SceneManager.LoadScene(RuntimeServices.op_Addition("Scenes/", scene));
	}
}
