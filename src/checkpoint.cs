/*
 * Stores the local position of any trigger tagged checkpoint that this object enters.
 */
using UnityEngine;

public class checkpoint : MonoBehaviour {

	// Use this for initialization
	public Vector3 cekpointKonum;
	void Start () {
	
	}


	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag=="checkpoint"){

			cekpointKonum=other.transform.localPosition;

		}
    }
}
