/*
 * Click handler for one ball that also drives the timed power-ups. Clicking a ball whose red is 1
 * and other 0 lowers Score.score by the static powerup amount. Clicking a ball whose other is 1
 * and red 0 adds 1 to both score and hearts. Counters are statics shared by every ball. Each
 * frame, Update mirrors score state into statics, lets the freeze effect slow the timer, and
 * restarts the three power-up coroutines, each of which does nothing unless its trigger is set.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class clkingontheball : MonoBehaviour
{
	public float red;

	public float other;

	[SerializeField]
	public Score Score;

	[NonSerialized]
	public static int stagescore;

	[NonSerialized]
	public static bool Lose;

	[SerializeField]
	public Refresher Refresh;

	[NonSerialized]
	public static int check;

	[NonSerialized]
	public static int lifetimescore;

	[NonSerialized]
	public static int lifetimenegativescore;

	[NonSerialized]
	public static int powerup;

	[NonSerialized]
	public static int addedTime;

	[SerializeField]
	public GameObject powerup2;

	[SerializeField]
	public PowerUps powerup3;

	[SerializeField]
	public timecontrol TimeControl;

	[NonSerialized]
	public static int statsclicked;

	[NonSerialized]
	public static int statsred;

	[NonSerialized]
	public static int statswrong;

	[SerializeField]
	public GameObject reds;

	[SerializeField]
	public GameObject others;

	private bool puRunning, p2Running, p3Running;

	public virtual void Start()
	{
		// powerup is the amount a red click subtracts: 1 normally, and 2 while Pu's window runs.
		powerup = 1;
		lifetimescore = PlayerPrefs.GetInt("Life time score", 0);
		lifetimenegativescore = PlayerPrefs.GetInt("Life time negative score", 0);
		check = 0;
	}

	public virtual void Update()
	{
		stagescore = this.Score.stageScore;
		// check becomes 1 as soon as the score is 0 or below; Restart clears it before reloading.
		if (this.Score.score <= 0)
		{
			check = 1;
		}
		else if (this.Score.score > 0)
		{
			check = 0;
		}
		powerup3.time1 = (int)(Time.time - powerup3.startime);
		if (powerup3.frezetime == 1)
		{
			// time2 is timecontrol's limit, and the remaining time it shows is time2 minus elapsed
			// time. Adding back a quarter of each frame makes the countdown run at three-quarter
			// speed, so over 4 s the display drops by 3 s.
			TimeControl.time2 = TimeControl.time2 + Time.deltaTime / 4f;
		}
		// Each coroutine starts again only once its running copy has ended, so that no older copy
		// ends a later power-up early.
		if (!puRunning) StartCoroutine(Pu());
		if (!p2Running) StartCoroutine(P2());
		if (!p3Running) StartCoroutine(P3());
	}

	public virtual void OnMouseDown()
	{
		statsclicked++;
		powerup2.SetActive(false);
		// A ball whose two flags match neither pattern still counts in statsclicked and hides
		// powerup2, but changes no score.
		if (red == 1f && other == 0f)
		{
			reds.GetComponent<AudioSource>().Play();
			this.Score.score = this.Score.score - powerup;
			this.Refresh.Refresh();
			lifetimescore++;
			statsred++;
		}
		else if (other == 1f && red == 0f)
		{
			others.GetComponent<AudioSource>().Play();
			this.Score.score = this.Score.score + 1;
			this.Score.hearts = this.Score.hearts + 1;
			print(RuntimeServices.op_Addition("Heart: ", this.Score.hearts));
			this.Refresh.Refresh();
			lifetimenegativescore++;
			statswrong++;
		}
	}

	public virtual IEnumerator Pu()
	{
		if (powerup == 2)
		{
			// The flag is set before the first yield so the next frame's Update does not start a
			// second copy. When powerup is not 2, the coroutine ends at once and the flag stays
			// false.
			puRunning = true;
			powerup2.SetActive(false);
			yield return new WaitForSeconds(5);
			float num = 0.39f;
			Color color = powerup3.go1.GetComponent<SpriteRenderer>().color;
			color.a = num;
			powerup3.go1.GetComponent<SpriteRenderer>().color = color;
			powerup = 1;
			puRunning = false;
		}
	}

	public virtual IEnumerator P2()
	{
		if (PowerUps.Randompu == 2 && powerup3.clicked == 1)
		{
			p2Running = true;
			int num = 1;
			Color color = powerup3.go3.GetComponent<SpriteRenderer>().color;
			color.a = num;
			powerup3.go3.GetComponent<SpriteRenderer>().color = color;
			// For 3 s this lets Update add time back to the timer; after that the flag, the
			// clicked trigger and powerup2 are cleared.
			powerup3.frezetime = 1;
			yield return new WaitForSeconds(3);
			float num3 = 0.39f;
			Color color3 = powerup3.go3.GetComponent<SpriteRenderer>().color;
			color3.a = num3;
			powerup3.go3.GetComponent<SpriteRenderer>().color = color3;
			powerup3.frezetime = 0;
			powerup3.clicked = 0;
			powerup2.SetActive(false);
			p2Running = false;
		}
	}

	/// <summary>
	/// addedTime latches power-up 1 so its two-second display continues even after clicked is cleared.
	/// </summary>
	public virtual IEnumerator P3()
	{
		if (PowerUps.Randompu == 1 && powerup3.clicked == 1)
		{
			addedTime = 1;
		}
		if (addedTime == 1)
		{
			p3Running = true;
			int num = 1;
			Color color = powerup3.go2.GetComponent<SpriteRenderer>().color;
			color.a = num;
			powerup3.go2.GetComponent<SpriteRenderer>().color = color;
			yield return new WaitForSeconds(2);
			powerup3.clicked = 0;
			float num3 = 0.39f;
			Color color3 = powerup3.go2.GetComponent<SpriteRenderer>().color;
			color3.a = num3;
			powerup3.go2.GetComponent<SpriteRenderer>().color = color3;
			addedTime = 0;
			p3Running = false;
		}
	}
}
