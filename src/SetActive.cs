using UnityEngine;
[System.Serializable]
public class SetActive : MonoBehaviour {
	public GameObject x;
	public bool y;

	// Use this for initialization
	public  void  Start (){}
	
	// Update is called once per frame
	public  void  Update (){
	}
	public  void  OnMouseDown (){
		// Shows or hides the target object according to y when tapped.
		x.SetActive (y);
	}
}
