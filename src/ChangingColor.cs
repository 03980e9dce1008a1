/*
 * Each round, CC gives the four balls new random colors and then picks one of them at random to be
 * the red ball. It paints that ball and its matching sh object a fixed red, and it updates the red
 * and other flags on every ball's clkingontheball component. Start runs CC once, and CC is also
 * public so a new round can re-run it. Every frame, Update copies each ball's current color onto
 * its paired sh object.
 */
using UnityEngine;
[System.Serializable]
public class ChangingColor : MonoBehaviour {
	public GameObject ball1;
	public GameObject ball2;
	public GameObject ball3;
	public GameObject ball4;
	public GameObject sh1;
	public GameObject sh2;
	public GameObject sh3;
	public GameObject sh4;
	public clkingontheball clkingontheball;
	public Stages Stages;
	public  void  Start (){
		 CC (); //Changing Colors
	}
	public  void  Update (){

	
		// Each sh sprite follows its ball by index (sh1 follows ball1, and so on), so a color
		// change made to a ball shows up on its sh object within one frame.
		sh1.GetComponent<SpriteRenderer>().color = ball1.GetComponent<SpriteRenderer>().color;
		sh2.GetComponent<SpriteRenderer>().color = ball2.GetComponent<SpriteRenderer>().color;
		sh3.GetComponent<SpriteRenderer>().color = ball3.GetComponent<SpriteRenderer>().color;
		sh4.GetComponent<SpriteRenderer>().color = ball4.GetComponent<SpriteRenderer>().color;
		
	}
	//Changing Colors
	public  void  CC (){
		// The shared random color has a hue between 0.03 and 0.97, fixed saturation 0.75 and
		// brightness between 0.76 and 0.8. That leaves out the thin band of hue near 0 and 1,
		// where red sits, so no random color comes close to the chosen red.
		int radomred;

		//Change ball colors
	// Ball1
		ball1.GetComponent<SpriteRenderer>().color = Random.ColorHSV(0.03f,0.97f,0.75f,0.75f,0.76f,0.8f);
	// Ball2
		ball2.GetComponent<SpriteRenderer>().color = Random.ColorHSV(0.03f,0.97f,0.75f,0.75f,0.76f,0.8f);
	//Ball3
		ball3.GetComponent<SpriteRenderer>().color = Random.ColorHSV(0.03f,0.97f,0.75f,0.75f,0.76f,0.8f);
	// Ball4
		ball4.GetComponent<SpriteRenderer>().color = Random.ColorHSV(0.03f,0.97f,0.75f,0.75f,0.76f,0.8f);
		
		//Pick the red ball

		radomred = Random.Range(1,5);
		// An integer Random.Range leaves out its max, so radomred is 1, 2, 3 or 4, one value for
		// each ball, and exactly one branch always runs.
		if (radomred == 1){
			ball1.GetComponent<SpriteRenderer>().color = ball1.GetComponent<SpriteRenderer>().color = new Color(0.85f, 0.09f, 0.2f );
			ball1.GetComponent<SpriteRenderer>().color = new Color(0.85f, 0.09f, 0.2f );
			sh1.GetComponent<SpriteRenderer>().color = new Color(0.85f, 0.09f, 0.2f );
		
			// Each branch sets both flags on all four balls: red = 1 and other = 0 on the chosen
			// ball, and the reverse on the other three. This overwrites the flags left from the
			// previous round, so a ball that was red before doesn't keep its flag.
			ball1.GetComponent<clkingontheball>().red = 1;
			ball1.GetComponent<clkingontheball>().other = 0;
			ball2.GetComponent<clkingontheball>().red = 0;
			ball2.GetComponent<clkingontheball>().other = 1;
			ball3.GetComponent<clkingontheball>().red = 0;
			ball3.GetComponent<clkingontheball>().other = 1;
			ball4.GetComponent<clkingontheball>().red = 0;
			ball4.GetComponent<clkingontheball>().other = 1;
		}else if (radomred ==2 ){
			ball2.GetComponent<SpriteRenderer>().color = new Color(0.85f, 0.09f, 0.2f );
			sh2.GetComponent<SpriteRenderer>().color = new Color(0.85f, 0.09f, 0.2f );
			
			ball2.GetComponent<clkingontheball>().red = 1;
			ball2.GetComponent<clkingontheball>().other = 0;
			ball1.GetComponent<clkingontheball>().red = 0;
			ball1.GetComponent<clkingontheball>().other = 1;
			ball3.GetComponent<clkingontheball>().red = 0;
			ball3.GetComponent<clkingontheball>().other = 1;
			ball4.GetComponent<clkingontheball>().red = 0;
			ball4.GetComponent<clkingontheball>().other = 1;
		}else if (radomred ==3 ){
			ball3.GetComponent<SpriteRenderer>().color = new Color(0.85f, 0.09f, 0.2f );
			sh3.GetComponent<SpriteRenderer>().color = new Color(0.85f, 0.09f, 0.2f );
			
			ball3.GetComponent<clkingontheball>().red = 1;
			ball3.GetComponent<clkingontheball>().other = 0;
			ball1.GetComponent<clkingontheball>().red = 0;
			ball1.GetComponent<clkingontheball>().other = 1;
			ball2.GetComponent<clkingontheball>().red = 0;
			ball2.GetComponent<clkingontheball>().other = 1;
			ball4.GetComponent<clkingontheball>().red = 0;
			ball4.GetComponent<clkingontheball>().other = 1;
		}else if (radomred ==4 ){
			ball4.GetComponent<SpriteRenderer>().color = new Color(0.85f, 0.09f, 0.2f );
			sh4.GetComponent<SpriteRenderer>().color = new Color(0.85f, 0.09f, 0.2f );
			
			ball4.GetComponent<clkingontheball>().red = 1;
			ball4.GetComponent<clkingontheball>().other = 0;
			ball1.GetComponent<clkingontheball>().red = 0;
			ball1.GetComponent<clkingontheball>().other = 1;
			ball2.GetComponent<clkingontheball>().red = 0;
			ball2.GetComponent<clkingontheball>().other = 1;
			ball3.GetComponent<clkingontheball>().red = 0;
			ball3.GetComponent<clkingontheball>().other = 1;
			
		}
	}
}
