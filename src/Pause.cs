/*
 * Clicking runs one of three actions chosen by back: 0 opens the pause menu and stops time, 1
 * closes it and resumes, and 2 resumes and loads scene "Scenes/0".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
[System.Serializable]
public class Pause : MonoBehaviour {
	public GameObject Pausemenu;
	public int back;
	// Use this for initialization
	public  void  Start (){}
	
	// Update is called once per frame
	public  void  Update (){}
	public  void  OnMouseDown (){
		if (back == 0) {
			
			Pausemenu.SetActive (true);
			Time.timeScale = 0;
		} else if (back ==1) {
			Pausemenu.SetActive (false);
			Time.timeScale = 1;
		}else if (back ==2 ) {
			// Time.timeScale is global and is not reset when a scene loads, so it is set back to 1
			// first; otherwise the loaded scene would stay frozen.
			Time.timeScale = 1;
			SceneManager.LoadScene("Scenes/0");
		}
	}
}
