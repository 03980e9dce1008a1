/*
 * Fades the heart icons one at a time as Score.hearts reaches 1, 2 and 3.
 */
using System;
using UnityEngine;

[Serializable]
public class hearts : MonoBehaviour
{
	[SerializeField]
	public GameObject heart;

	[SerializeField]
	public GameObject heart2;

	[SerializeField]
	public GameObject heart3;

	[SerializeField]
	public Score Score;

	public int done;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		fade();
	}

	public virtual void fade()
	{
		// done counts the icons already faded, so each icon plays once and only in order. With
		// hearts 2 and done 1, heart2 fades and done becomes 2; with hearts 3 and done 1, nothing
		// happens.
		if (this.Score.hearts == 1 && done == 0)
		{
			heart.GetComponent<Animation>().Play("fading hearts");
			done = 1;
		}
		else if (this.Score.hearts == 2 && done == 1)
		{
			heart2.GetComponent<Animation>().Play("fading hearts");
			done = 2;
		}
		else if (this.Score.hearts == 3 && done == 2)
		{
			heart3.GetComponent<Animation>().Play("fading hearts");
			done = 3;
		}
	}
}
