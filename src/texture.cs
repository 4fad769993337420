/*
 * Draws m_texture each GUI pass at fixed pixel offsets, sized to a screen fraction.
 */
using UnityEngine;

public class texture : MonoBehaviour {

	 public Texture m_texture;
	 public int yukseklik, genislik_mesafesi;
	 public int ekranagorekucukluk=5; 

      void OnGUI(){
           // With ekranagorekucukluk 5 on a 1920x1080 screen the rectangle is 384x216 pixels;
           // integer division truncates.
           GUI.DrawTexture(new Rect(yukseklik , genislik_mesafesi , Screen.width / ekranagorekucukluk , Screen.height / ekranagorekucukluk ),m_texture , ScaleMode.StretchToFill , true);
      }
  
}
