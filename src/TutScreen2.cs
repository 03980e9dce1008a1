/*
 * Tutorial page that opens with the game frozen and resumes it when tapped. Start shows three
 * indicator sprites at full opacity, hides Screen2 and Screen3PU, optionally hides a wait object
 * after a short delay, and then sets the time scale to 0. A click dims the indicators, swaps
 * Screen for Screen2 and sets the time scale back to 1.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TutScreen2 : MonoBehaviour
{
	[SerializeField]
	public GameObject Screen;

	[SerializeField]
	public GameObject Screen2;

	[NonSerialized]
	public static int tut2;

	[SerializeField]
	public GameObject Screen3PU;

	[SerializeField]
	public GameObject go1;

	[SerializeField]
	public GameObject go2;

	[SerializeField]
	public GameObject go3;

	[SerializeField]
	public GameObject wait;

	public virtual IEnumerator Start()
	{
		Screen2.SetActive(false);
		int num = 1;
		Color color = go1.GetComponent<SpriteRenderer>().color;
		color.a = num;
		go1.GetComponent<SpriteRenderer>().color = color;
		int num3 = 1;
		Color color3 = go2.GetComponent<SpriteRenderer>().color;
		color3.a = num3;
		go2.GetComponent<SpriteRenderer>().color = color3;
		int num5 = 1;
		Color color5 = go3.GetComponent<SpriteRenderer>().color;
		color5.a = num5;
		go3.GetComponent<SpriteRenderer>().color = color5;
		// The wait object is optional. When it is unassigned, the delay is skipped and the game
		// pauses at once.
		if (wait != null)
		{
			// The delay has to come before the time scale is set to 0, because WaitForSeconds
			// counts scaled time and would never end during the pause.
			yield return new WaitForSeconds(0.15f);
			wait.SetActive(false);
		}
		Screen3PU.SetActive(false);
		Time.timeScale = 0f;
	}

	public virtual void OnMouseDown()
	{
		// 0.39 is the same alpha clkingontheball uses for indicators whose effect has ended.
		float num = 0.39f;
		Color color = go1.GetComponent<SpriteRenderer>().color;
		color.a = num;
		go1.GetComponent<SpriteRenderer>().color = color;
		num = 0.39f;
		Color color3 = go2.GetComponent<SpriteRenderer>().color;
		color3.a = num;
		go2.GetComponent<SpriteRenderer>().color = color3;
		num = 0.39f;
		Color color5 = go3.GetComponent<SpriteRenderer>().color;
		color5.a = num;
		go3.GetComponent<SpriteRenderer>().color = color5;
		Screen.SetActive(false);
		Screen2.SetActive(true);
		Time.timeScale = 1f;
	}

	public virtual void Update()
	{
	}
}
