using System;
using UnityEngine;

[Serializable]
public class soundhome : MonoBehaviour
{
	public int started;

	[SerializeField]
	public GameObject defs;

	public int go;

	public virtual void Start()
	{
		// With both values 0, Start only moves started to 1 and plays nothing; a started already
		// set to 1 plays at Start.
		if (started == 0 && go == 0)
		{
			started++;
		}
		else if (started == 1)
		{
			defs.GetComponent<AudioSource>().Play();
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnEnable()
	{
		// OnEnable runs each time the object becomes active, so with go set to 1 the sound replays
		// on every re-enable.
		if (go == 1)
		{
			defs.GetComponent<AudioSource>().Play();
		}
	}
}
