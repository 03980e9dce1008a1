/*
 * Opens the credits panel and starts its animations on click; Escape closes the panel.
 */
using System;
using UnityEngine;

[Serializable]
public class creditsbutton : MonoBehaviour
{
	[SerializeField]
	public GameObject names;

	[SerializeField]
	public GameObject credits;

	[SerializeField]
	public GameObject Anim1;

	[SerializeField]
	public GameObject Designer;

	public int Back;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			credits.SetActive(false);
		}
	}

	public virtual void OnMouseDown()
	{
		credits.SetActive(true);
		// Anim1 and Designer are optional and null-checked; names must be assigned.
		if (Anim1 != null)
		{
			Anim1.GetComponent<Animation>().Play("Credits- A");
		}
		names.GetComponent<Animation>().Play("Credit- B");
		if (Designer != null)
		{
			Designer.GetComponent<Animation>().Play("Credit - C");
		}
		// With Back set to 1, the panel is shown and hidden within the same call, so the net
		// effect is closing it.
		if (Back == 1)
		{
			credits.SetActive(false);
		}
	}
}
