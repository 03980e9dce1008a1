using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Moves this object beside whichever of four balls is currently red.
/// </summary>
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

	/// <summary>
	/// Reads each ball's red flag every frame; the float is truncated, so only an exact 1 counts.
	/// </summary>
	public virtual void Update()
	{
		red1 = (int)((clkingontheball)ball1.GetComponent(typeof(clkingontheball))).red;
		red2 = (int)((clkingontheball)ball2.GetComponent(typeof(clkingontheball))).red;
		red3 = (int)((clkingontheball)ball3.GetComponent(typeof(clkingontheball))).red;
		red4 = (int)((clkingontheball)ball4.GetComponent(typeof(clkingontheball))).red;
		StandBesideRed();
	}

	/// <summary>
	/// Checks in order 1 to 4 and stops at the first red ball, so if several are red the lowest
	/// numbered wins; if none are, the object stays where it was.
	/// </summary>
	public virtual void StandBesideRed()
	{
		if (red1 == 1)
		{
			// Offsets 0.9 units left of the ball, for example a ball at x 2.0 places this object
			// at x 1.1, with y matched exactly.
			float num = loc1.transform.position.x - 0.9f;
			Vector3 position = base.transform.position;
			float num2;
			position.x = num2 = num;
			Vector3 vector;
			base.transform.position = vector = position;
			num = loc1.transform.position.y;
			Vector3 position2 = base.transform.position;
			float num3;
			position2.y = num3 = num;
			Vector3 vector2;
			base.transform.position = vector2 = position2;
		}
		else if (red2 == 1)
		{
			float num4 = loc2.transform.position.x - 0.9f;
			Vector3 position3 = base.transform.position;
			float num5;
			position3.x = num5 = num4;
			Vector3 vector3;
			base.transform.position = vector3 = position3;
			num4 = loc2.transform.position.y;
			Vector3 position4 = base.transform.position;
			float num6;
			position4.y = num6 = num4;
			Vector3 vector4;
			base.transform.position = vector4 = position4;
		}
		else if (red3 == 1)
		{
			float num7 = loc3.transform.position.x - 0.9f;
			Vector3 position5 = base.transform.position;
			float num8;
			position5.x = num8 = num7;
			Vector3 vector5;
			base.transform.position = vector5 = position5;
			num7 = loc3.transform.position.y;
			Vector3 position6 = base.transform.position;
			float num9;
			position6.y = num9 = num7;
			Vector3 vector6;
			base.transform.position = vector6 = position6;
		}
		else if (red4 == 1)
		{
			float num10 = loc4.transform.position.x - 0.9f;
			Vector3 position7 = base.transform.position;
			float num11;
			position7.x = num11 = num10;
			Vector3 vector7;
			base.transform.position = vector7 = position7;
			num10 = loc4.transform.position.y;
			Vector3 position8 = base.transform.position;
			float num12;
			position8.y = num12 = num10;
			Vector3 vector8;
			base.transform.position = vector8 = position8;
		}
	}
}
