using UnityEngine;

// The player's movement; tekbuton holds one (mR) but calls nothing of it.
public class mariohareket : MonoBehaviour {

}
