/*
 * Eases this object toward target's world position each frame. TransformPoint of the origin gives
 * that position, and SmoothDamp reaches it in about smoothTime seconds, keeping its speed in
 * velocity between frames.
 */
using UnityEngine;
[System.Serializable]
public class SmoothFollow : MonoBehaviour {
	public Transform target;
	public float smoothTime = 0.2f;
	
	private Vector3 velocity = Vector3.zero;
	
	// Update is called once per frame
	public  void  Update (){
		Vector3 targetPosition = target.TransformPoint(new Vector3(0, 0, 0));
		
		transform.position = Vector3.SmoothDamp(transform.position, targetPosition, ref velocity, smoothTime);
	}
}
