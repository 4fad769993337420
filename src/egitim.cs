using UnityEngine;
[RequireComponent(typeof(BoxCollider2D))]
[RequireComponent(typeof(Rigidbody2D))]


public class egitim : MonoBehaviour
{
	//buton oluşturalım
    public GUITexture GUIbuton ;
    
	public int bolum = 1;

    void Start()
    {

        // Forces landscape as soon as this scene starts.
        Screen.orientation = ScreenOrientation.LandscapeRight;
    }

    // Update is called once per frame
    void Update()
    {
        // Check the touches
        if (Input.touchCount > 0)
        {
            for (int I = 0; I < Input.touchCount; I++)
            {
                // Get information about the I'th touch
                Touch thisTouch = Input.GetTouch(I);
                // Acts on release rather than press, so a finger lifted over the button loads the
                // scene even if it began elsewhere.
                if (thisTouch.phase == TouchPhase.Ended)
                {
                    // Does our GUI ray hit?
                    if (GUIbuton.HitTest(thisTouch.position, Camera.main))
                    {
                        // bolum is a build index; every release over the button in one frame
                        // triggers a load.
                        Application.LoadLevel(bolum);
                    }
                }
            }
        }
    }
}
