/*
 * Reset switch. A click shows it as on and activates the reset confirmation object, whose "no"
 * answer calls off to put the switch back.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Switcherreset : MonoBehaviour
{
	[SerializeField]
	public GameObject button;

	[SerializeField]
	public GameObject switcher;

	[SerializeField]
	public GameObject reset;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		// No state is saved; the switch is always drawn as on at the moment of the click.
		float x = 6.52f;
		Vector3 position = switcher.transform.position;
		position.x = x;
		switcher.transform.position = position;
		button.GetComponent<SpriteRenderer>().color = new Color(0.98f, 0.18f, 0.23f);
		this.reset.SetActive(true);
	}

	public virtual void off()
	{
		// The off position is x 4.86, shown with the grey tint.
		float x = 4.86f;
		Vector3 position = switcher.transform.position;
		position.x = x;
		switcher.transform.position = position;
		button.GetComponent<SpriteRenderer>().color = new Color(0.48f, 0.48f, 0.48f);
	}
}
