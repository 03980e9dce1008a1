using UnityEngine;
[System.Serializable]
public class Openlink : MonoBehaviour {
	/// <summary>
	/// Set in the inspector; tapping the object opens it.
	/// </summary>
	public string link ;
	
	// Use this for initialization
	public  void  Start (){
	 }
	
	// Update is called once per frame
	public  void  Update (){
	 }
	public  void  OnMouseDown (){
		Application.OpenURL (link);
	}
}
