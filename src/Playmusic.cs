using UnityEngine;
[System.Serializable]
public class Playmusic : MonoBehaviour {
	public GameObject other;
	// Use this for initialization
	public  void  Start (){}
	
	// Update is called once per frame
	public  void  Update (){}
	public  void  OnMouseDown (){
		// Plays the AudioSource on another object, so the sound is not cut off if this object is
		// hidden.
		other.GetComponent<AudioSource>().Play();
	}

}
