/*
 * Draws a fighting-game HUD on every OnGUI pass from static values that other scripts can set: a
 * player health bar and a power bar, each clipped to a width, an enemy bar clipped from the left,
 * portrait boxes, and marker icons picked by the game3 counters. Screen size is read each pass, so
 * right-side elements follow the window width.
 */
using UnityEngine;

public class barravida3 : MonoBehaviour {
	public GUIStyle barravida2g;
	public GUIStyle barravida1;
	public Texture2D imagenfondo;
	public Texture2D imagenfrente;
	/// <summary>
	/// Static, so one value is shared by every instance and is read as a pixel width of the
	/// 300-pixel player bar.
	/// </summary>
	public static int vida;
	public GUIStyle imgvs;
	public Texture2D imagenvs;
	public GUIStyle imgvs2;
	public Texture2D imagenvs2;
	public GUIStyle imgvs4;
	public Texture2D imagenvs4;
	public GUIStyle imgvs444;
	public Texture2D imagenvs444;
	
	public GUIStyle imgvs4444;
	public Texture2D imagenvs4444;

	public GUIStyle imgvs44;
	public Texture2D imagenvs44;
	
	public GUIStyle imgvs3;
	public Texture2D imagenvs3;
	
	public Texture2D imagenfondo2;
	public Texture2D imagenfrente2;
	public static bool enemigo=false;
	public static int vida2=0;
	public static int vidadec=0;

	//Mi barra 3
	public static int vida3=256;
	public GUIStyle barravidan3;
	public Texture2D imagenfondo3;
	public Texture2D imagenfrente3;
	
	
	public static int modelo=0;
	void OnGUI ()
	{


		//barra jugador
		GUI.BeginGroup (new Rect (100, Screen.height/5, 300, 40));
		GUI.Box (new Rect (0,0,300, 40), imagenfondo, barravida1);
		// The inner group clips the full front texture to vida pixels, so vida 150 shows half the
		// bar over the background drawn first.
		GUI.BeginGroup (new Rect (0,0,vida, 40));
		GUI.Box (new Rect (0,0,300, 40),imagenfrente, barravida1);
		GUI.EndGroup();
		
		GUI.EndGroup ();


		//jugador
		GUI.BeginGroup (new Rect (0, Screen.height/5-50, 100, 100));		
		GUI.Box (new Rect (0,0,100, 100),imagenvs, imgvs);
		;
		
		GUI.EndGroup ();




		//barra enemigo
		GUI.BeginGroup (new Rect (Screen.width-300, Screen.height/5, Screen.width, 40));
		GUI.Box (new Rect (0,0,300, 40), imagenfondo2, barravida2g);
		// vida2 is how much is removed from the left: with vida2 100, vidadec is 200 and the front
		// image starts at x 100, showing its first 200 pixels.
		vidadec=300-vida2;
		GUI.BeginGroup (new Rect (vida2,0,vidadec, 40));
		GUI.Box (new Rect (0,0,300, 40),imagenfrente2, barravida2g);
		GUI.EndGroup();
		
		GUI.EndGroup ();
		
		//imagen enemigo
		GUI.BeginGroup (new Rect (Screen.width-400, Screen.height/5-50, 100, 100));		
		GUI.Box (new Rect (0,0,100, 100),imagenvs4, imgvs4);
		;
		
		GUI.EndGroup ();

		//palomita
		if (game3.palomitaenemy == 1) {
						GUI.BeginGroup (new Rect (Screen.width - 600, Screen.height / 5 - 50, 100, 100));			
						GUI.Box (new Rect (0, 0, 100, 100), imagenvs44, imgvs44);
				
						;
			
						GUI.EndGroup ();
				}
		if(game3.palomitaenemy == 2) {
			GUI.BeginGroup (new Rect (Screen.width - 500, Screen.height / 5 - 50, 100, 100));			
			GUI.Box (new Rect (0, 0, 100, 100), imagenvs2, imgvs2);
			
			;
			
			GUI.EndGroup ();
		}
		
		
		if (game3.palomitawarrio == 1) {
			GUI.BeginGroup (new Rect (Screen.width - 800, Screen.height / 5 - 50, 100, 100));			
			GUI.Box (new Rect (0, 0, 100, 100), imagenvs444, imgvs444);
			
			;
			
			GUI.EndGroup ();
		}
		if(game3.palomitawarrio == 2) {
			GUI.BeginGroup (new Rect (Screen.width - 900, Screen.height / 5- 50, 100, 100));			
			GUI.Box (new Rect (0, 0, 100, 100), imagenvs4444, imgvs4444);
			
			;
			
			GUI.EndGroup ();
		}

		// Drawn on every pass, with no condition.
		GUI.BeginGroup (new Rect (Screen.width - 700, Screen.height / 5 - 50, 100, 100));			
		GUI.Box (new Rect (0, 0, 100, 100), imagenvs3, imgvs3);
		
		;
		
		GUI.EndGroup ();
		
		//barra de poder
		GUI.BeginGroup (new Rect (0, (Screen.height/5)+60, 256, 40));
		GUI.Box (new Rect (0,0,256, 40), imagenfondo3, barravidan3);
		// Same clipping as the player bar, but measured against 256 pixels.
		GUI.BeginGroup (new Rect (0,0,vida3, 40));
		GUI.Box (new Rect (0,0,256, 40),imagenfrente3, barravidan3);
		GUI.EndGroup();
		
		GUI.EndGroup ();

	}



}
