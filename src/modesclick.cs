/*
 * Mode button that fades and loads "Scenes/" plus 3, but only when mode is 1 and the Modesopen
 * component's mode1opend is 1. Otherwise a click does nothing.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class modesclick : MonoBehaviour
{
	[SerializeField]
	public Modesopen modes;

	public int mode;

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
		if (mode == 1 && modes.mode1opend == 1)
		{
			fade.GetComponent<Animation>().Play("fading");
			yield return new WaitForSeconds(0.3f);
			global::UnityEngine.SceneManagement.SceneManager.LoadScene(RuntimeServices.op_Addition("Scenes/", 3));
		}
	}
}
