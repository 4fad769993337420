using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
[RequireComponent(typeof(Rigidbody2D))]

public class tekbuton : MonoBehaviour
{

    /// <summary>
    /// Stays true from a touch that begins on tus_Z until that same finger lifts or its touch is
    /// cancelled, so holding the button keeps it set.
    /// </summary>
    public bool bdShoot;
    public GUITexture tus_Z;
    mariohareket mR;
    int shootFingerId;
    // Update is called once per frame
    void Update()
    {
        // Check the touches
        if (Input.touchCount > -1)
        {
            for (int I = 0; I < Input.touchCount; I++)
            {
                // Get information about the I'th touch
                Touch thisTouch = Input.GetTouch(I);

                if (thisTouch.phase == TouchPhase.Began && tus_Z.HitTest(thisTouch.position, Camera.main))
                {
                    if (!bdShoot)
                    {
                        bdShoot = true;
                        // Only the first finger is tracked; later touches on the button are
                        // ignored until it is released.
                        shootFingerId = thisTouch.fingerId;
                    }
                }

                if (thisTouch.phase == TouchPhase.Ended || thisTouch.phase == TouchPhase.Canceled)
                {
                    if (shootFingerId == thisTouch.fingerId)
                    {
                        bdShoot = false;
                    }
                }
            }

        }

    }

}
