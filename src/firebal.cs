using UnityEngine;

public class firebal : MonoBehaviour {

	// A shot; yerhealth takes its damage when it comes from the other side. isPolis shots pass
	// through instead of being used up.
	public int damage = 1;
	public bool isEnemyShot;
	public bool isPolis;
}
