/*
 * On start, shows one random game-over line and, for some lines, a matching face.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class Randomtext : MonoBehaviour {
	public string[] texts;
	public int y ;
	public Text gameover;
	public GameObject LaughFace;
	public GameObject EyesUp;
	public GameObject SadFace;
	// Use this for initialization
	public  void  Start (){
		// Integer Random.Range gives 0 to 7, so texts needs at least eight entries. Indices 5, 6
		// and 7 each switch on one face object.
		y = Random.Range (0, 8);
				gameover.text = texts [y];
		if (y == 5) {
			LaughFace.SetActive(true);
		} else if (y == 6) {
			EyesUp.SetActive(true);
		} else if (y == 7) {
			SadFace.SetActive(true);
		}
	}
	
	// Update is called once per frame
	public  void  Update (){
	
	}
}
