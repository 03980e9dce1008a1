/*
 * Countdown timer. time1 is the seconds since sTime, time2 is the limit, and the text shows the
 * remaining seconds as "00:SS".
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class timecontrol : MonoBehaviour
{
	public float time1;

	public float time2;

	public float startTime;

	[NonSerialized]
	public static float timestats;

	[SerializeField]
	public Text timeshow;

	public virtual void Start()
	{
		Time.timeScale = 1f;
		sTime();
	}

	public virtual void Update()
	{
		// This uses the previous frame's time1, so timestats stops at the level time when the
		// limit was passed.
		if (!(time2 - time1 < 0f))
		{
			timestats = Time.timeSinceLevelLoad;
		}
		time1 = Time.time - startTime;
		if (!(time2 - time1 < 0f))
		{
			// Example: with time2 30 and time1 12.4, 17.6 seconds remain, shown as "00:18".
			timeshow.text = RuntimeServices.op_Addition("00:", Mathf.RoundToInt((time2 - time1) % 60f).ToString("00"));
		}
	}

	public virtual void sTime()
	{
		startTime = Time.time;
	}
}
