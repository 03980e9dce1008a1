/*
 * Moves this object beside whichever of four balls is currently flagged red. Each frame, Update
 * copies the red flag from each ball's clkingontheball component into red1 to red4. StandBesideRed
 * then places this object 0.9 units left of the matching location marker and keeps its own z.
 * Balls and markers are paired by number, so ball1 goes with loc1 and so on, and all eight
 * references must be assigned.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Pointer : MonoBehaviour
{
	[SerializeField]
	public GameObject loc1;

	[SerializeField]
	public GameObject loc2;

	[SerializeField]
	public GameObject loc3;

	[SerializeField]
	public GameObject loc4;

	[SerializeField]
	public GameObject ball1;

	[SerializeField]
	public GameObject ball2;

	[SerializeField]
	public GameObject ball3;

	[SerializeField]
	public GameObject ball4;

	public int red1;

	public int red2;

	public int red3;

	public int red4;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// The cast truncates the float flag, so 1.0 gives 1 and 0.5 gives 0.
		red1 = (int)((clkingontheball)ball1.GetComponent(typeof(clkingontheball))).red;
		red2 = (int)((clkingontheball)ball2.GetComponent(typeof(clkingontheball))).red;
		red3 = (int)((clkingontheball)ball3.GetComponent(typeof(clkingontheball))).red;
		red4 = (int)((clkingontheball)ball4.GetComponent(typeof(clkingontheball))).red;
		StandBesideRed();
	}

	public virtual void StandBesideRed()
	{
		// The checks run in order 1 to 4, so if several balls are red at once the lowest-numbered
		// one wins. If none is red, the object stays where it is. Example: with loc2 at (3, -1)
		// and only red2 set, this object ends up at (2.1, -1).
		if (red1 == 1)
		{
			float num = loc1.transform.position.x - 0.9f;
			Vector3 position = base.transform.position;
			position.x = num;
			base.transform.position = position;
			num = loc1.transform.position.y;
			Vector3 position2 = base.transform.position;
			position2.y = num;
			base.transform.position = position2;
		}
		else if (red2 == 1)
		{
			float num4 = loc2.transform.position.x - 0.9f;
			Vector3 position3 = base.transform.position;
			position3.x = num4;
			base.transform.position = position3;
			num4 = loc2.transform.position.y;
			Vector3 position4 = base.transform.position;
			position4.y = num4;
			base.transform.position = position4;
		}
		else if (red3 == 1)
		{
			float num7 = loc3.transform.position.x - 0.9f;
			Vector3 position5 = base.transform.position;
			position5.x = num7;
			base.transform.position = position5;
			num7 = loc3.transform.position.y;
			Vector3 position6 = base.transform.position;
			position6.y = num7;
			base.transform.position = position6;
		}
		else if (red4 == 1)
		{
			float num10 = loc4.transform.position.x - 0.9f;
			Vector3 position7 = base.transform.position;
			position7.x = num10;
			base.transform.position = position7;
			num10 = loc4.transform.position.y;
			Vector3 position8 = base.transform.position;
			position8.y = num10;
			base.transform.position = position8;
		}
	}
}
