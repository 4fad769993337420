/*
 * Picks a portrait or landscape layout once at Start from the saved "yatay" preference, setting
 * the screen orientation and camera size and then showing, hiding, scaling or moving the GUI
 * elements for that layout. During play, a touch that ends on music_buton flips music_is_on. Every
 * frame the button texture and the AudioSource on this same object are then set to match that
 * flag.
 */
using UnityEngine;
public class yataydik : MonoBehaviour
{
    public int yatay;
    public bool dikMi;
    public GUITexture guiLeft;
    public GUITexture guiRight;
    public GUITexture guiJump;
    public GUITexture Ztus;
    public GUIText scoreText;
    public GUIText ananasText;
    public GUIText maklubeText;
    public GUITexture ananasT;
    public GUITexture kasetT;
    public GUITexture maklubeT;
    public GUITexture Alt;
    public GUITexture Ust;
    public Texture2D music_on,music_off;
    public GUITexture music_buton;
    AudioSource audioSource;

    public  bool music_is_on = true;
    void Start()
    {
        // Update calls Pause or Play on this every frame, so the object needs an AudioSource.
        audioSource = GetComponent<AudioSource>();
        // GetInt returns 0 for a key never saved, so a first run gets landscape; any nonzero value
        // selects portrait.
        yatay = PlayerPrefs.GetInt("yatay");

        if (yatay == 0)
        {
            dikMi = false;
        }

        else 
        {
            dikMi = true;
        }



        if (dikMi)
        {
            Screen.orientation = ScreenOrientation.Portrait;
            // Orthographic size is half the view height: 8.5 shows 17 world units vertically,
            // against 11 in landscape.
            Camera.main.orthographicSize = 8.5f;
            // Portrait hides the left, right, jump and Z buttons but keeps Alt and Ust.
            guiJump.enabled = false;
            guiLeft.enabled = false;
            guiRight.enabled = false;
            Ztus.enabled = false;


            scoreText.transform.localScale = new Vector3(1, .75f, 1);
            ananasText.transform.localScale = new Vector3(1, .75f, 1);
            maklubeText.transform.localScale = new Vector3(1, .75f, 1);
            ananasT.transform.localScale = new Vector3(.11f, .15f, 1);
            ananasT.transform.localPosition = new Vector3(-8.4f, -2.164f, -1.025635f);
            kasetT.transform.localScale = new Vector3(.13f, .1f, 1);
            kasetT.transform.localPosition = new Vector3(-8.4F, -2.059f, -1.025635f);
            maklubeT.transform.localScale = new Vector3(.13f, .07f, 1);
            
        }
        else
        {
            Screen.orientation = ScreenOrientation.Landscape;
            Camera.main.orthographicSize = 5.5f;
           // Landscape does the reverse, hiding Alt and Ust and keeping the directional, jump and
           // Z buttons.
           Alt.enabled = false;
           Ust.enabled = false;

            guiLeft.transform.localPosition=new Vector3 (-8.375f,-2.88f,-0.02563477f);
            guiLeft.transform.localScale=new Vector3 (.18f,.23f,1);
             guiRight.transform.localScale=new Vector3 (.18f,.23f,1);
            guiRight.transform.localPosition=new Vector3 (-8.17f,-2.88f,-0.02563477f);
            Ztus.transform.localScale = new Vector3(.13f, .22f, 1);

            guiJump.transform.localScale = new Vector3(.14f, .23f, 1);
            music_buton.transform.localScale = new Vector3(.08f, .13f, 1);
            // GUITexture reads its position in viewport units from 0 to 1, so this places the
            // button near the top-right corner.
            music_buton.transform.position = new Vector3(0.935f, 0.781f, -0.7f);



        }



    }

    // Update is called once per frame

    void Update()
    {
        if (Input.touchCount > 0)
        {
            for (int I = 0; I < Input.touchCount; I++)
            {
                // Get information about the I'th touch
                Touch thisTouch = Input.GetTouch(I);
                // Each finger that lifts on the button flips the flag, so two fingers lifting in
                // the same frame cancel out.
                if (thisTouch.phase == TouchPhase.Ended)
                {
                    // Does our GUI ray hit?
                    if (music_buton.HitTest(thisTouch.position, Camera.main))
                    {
                        
                        if (music_is_on)
                        {
                            music_is_on = false;
                          
                        }
                        else if (!music_is_on)
                        {
                            music_is_on = true;
                        }
                        
                       
                    }
                }
            }
        }

        // This runs every frame, not only after a tap, so a value set on the public field also
        // takes effect.
        if (!music_is_on)
        {
            music_buton.texture = music_off;
            

            audioSource.Pause();
        }
        

        else if (music_is_on)
        {
            music_buton.texture = music_on;
            // The isPlaying check stops Play from restarting the clip every frame; a non-looping
            // clip that finishes is started again on the next frame.
            if (!audioSource.isPlaying) {

                audioSource.Play();
            
            }
           
        }
    }
}
