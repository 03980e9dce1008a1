/*
 * CP scatters the four balls along one axis, picked by mode, and leaves the other two coordinates
 * as they were. Start runs it once, and it is public so it can be re-run for a new round.
 */
using UnityEngine;
[System.Serializable]
public class ChangingPossitions : MonoBehaviour {
	public GameObject ball1;
	public GameObject ball2;
	public GameObject ball3;
	public GameObject ball4;
	public int mode;
	public  void  Start (){
		 CP (); //Changing Possitions
	}
	public  void  Update (){

	}
	//Changing Possitions
	public  void  CP (){
		float dec ;
		float dec2 ;
		float dec3 ;
		float dec4 ;
		int dexy ;
		int dec2xy ;
		int dec3xy ;
		int dec4xy ;
		Vector3 pos ;
		// Mode 0 moves the balls vertically in world space, and mode 1 moves them horizontally in
		// local space. Any other mode value leaves the balls where they are.
		if (mode == 0) {
			//YPosition Change
			dec = Random.Range (-8.2f, 9.49f);
			// Float Random.Range includes both ends, so each ball gets its own y between -8.2 and
			// 9.49, drawn independently, and the balls may overlap.
			pos = ball1.transform.position;
			pos.y = dec;
			ball1.transform.position = pos;
			dec2 = Random.Range (-8.2f, 9.49f);
			pos = ball2.transform.position;
			pos.y = dec2;
			ball2.transform.position = pos;
			dec3 = Random.Range (-8.2f, 9.49f);
			pos = ball3.transform.position;
			pos.y = dec3;
			ball3.transform.position = pos;
			dec4 = Random.Range (-8.2f, 9.49f);
			pos = ball4.transform.position;
			pos.y = dec4;
			ball4.transform.position = pos;
		} else if (mode ==1) {
			//xpossition change
			dexy = Random.Range (-14, -2);
			// Integer Random.Range leaves out the max, so x is a whole number from -14 to -3.
			// Because it is set through localPosition, it is measured from the parent, not from
			// the world origin.
			pos = ball1.transform.localPosition;
			pos.x = dexy;
			ball1.transform.localPosition = pos;
			dec2xy = Random.Range (-14, -2);
			pos = ball2.transform.localPosition;
			pos.x = dec2xy;
			ball2.transform.localPosition = pos;
			dec3xy = Random.Range (-14, -2);
			pos = ball3.transform.localPosition;
			pos.x = dec3xy;
			ball3.transform.localPosition = pos;
			dec4xy = Random.Range (-14, -2);
			pos = ball4.transform.localPosition;
			pos.x = dec4xy;
			ball4.transform.localPosition = pos;
		}

	}
}
