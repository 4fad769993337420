/*
 * Each frame, keeps the main camera on this object's x, fixed y and z.
 */
using UnityEngine;

public class cameratakip : MonoBehaviour {
	void Update () {
		Camera.main.transform.position = new Vector3(transform.position.x,4,-10);
	}
}
