using UnityEngine;


public class nextlevel : MonoBehaviour
{
	/// <summary>
	/// Build index of the scene meant to load next, set per level in the inspector.
	/// </summary>
	public int yuklenecekLevel=2;
    
    // Use this for initialization
    void Start()
    {
        
    }

   

    
}
