/*
 * Renders a health HUD through Unity's OnGUI each frame, with state read from game2: a player bar
 * whose fill width is vida, an enemy bar whose fill starts at vida2 and runs to its right end, and
 * a 256-pixel bar filled by vida3. Fixed and conditional portrait boxes are placed at offsets from
 * the screen edges. Every BeginGroup is closed by a matching EndGroup before the next bar, since
 * nested groups shift and clip everything drawn inside them.
 */
using UnityEngine;

public class barravida2 : MonoBehaviour {
	public GUIStyle barravida2g;
	public GUIStyle barravida1;
	public Texture2D imagenfondo;
	public Texture2D imagenfrente;
	/// <summary>
	/// Player fill width in pixels; 300 fills the bar, 0 hides the fill.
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
	public static bool enemigo;
	/// <summary>
	/// Pixel where the enemy fill begins inside its 300-pixel bar.
	/// </summary>
	public static int vida2;
	public static int vidadec;
	public static int vida3=256;
	public GUIStyle barravida3;
	public Texture2D imagenfondo3;
	public Texture2D imagenfrente3;
	public static int modelo;

	void OnGUI(){
		
		//barra player
		GUI.BeginGroup (new Rect (100, (Screen.height/5), 300, 40));
		GUI.Box (new Rect (0, 0, 300, 40), imagenfondo, barravida1);
		
		// Drawing the foreground at full size inside a narrower group is what crops it, rather
		// than scaling the texture.
		GUI.BeginGroup (new Rect (0, 0, vida, 40));
		GUI.Box (new Rect (0, 0, 300, 40), imagenfrente, barravida1);
		GUI.EndGroup ();
		GUI.EndGroup ();
		GUI.BeginGroup (new Rect (0, (Screen.height/5)-50, 100, 100));
		GUI.Box (new Rect (0, 0, 100, 100),imagenvs, imgvs);
		GUI.EndGroup ();

		//barra enemigo
		GUI.BeginGroup (new Rect (Screen.width-300, (Screen.height/5), Screen.width, 40));
		GUI.Box (new Rect (0, 0, 300, 40), imagenfondo2, barravida2g);
		// Width left after the start offset; vida2 at 250 leaves a 50-pixel fill at the right end.
		vidadec = 300 - vida2;
		GUI.BeginGroup (new Rect (vida2, 0, vidadec, 40));
		GUI.Box (new Rect (0, 0, 300, 40), imagenfrente2, barravida2g);
		GUI.EndGroup ();
		GUI.EndGroup ();

		GUI.BeginGroup (new Rect (Screen.width-400, (Screen.height/5)-50, 100, 100));
		GUI.Box (new Rect (0, 0, 100, 100),imagenvs4, imgvs4);
		GUI.EndGroup ();
		// Flag values 1 and 2 pick different portraits at different offsets; 0 or any other value
		// shows none.
		if (game2.palomitaenemy==1){
			GUI.BeginGroup (new Rect (Screen.width-600, (Screen.height/5)-50, 100, 100));
			GUI.Box (new Rect (0, 0, 100, 100),imagenvs44, imgvs44);
			GUI.EndGroup ();
		}
		if (game2.palomitaenemy==2){
			GUI.BeginGroup (new Rect (Screen.width-500, (Screen.height/5)-50, 100, 100));
			GUI.Box (new Rect (0, 0, 100, 100),imagenvs2, imgvs2);
			GUI.EndGroup ();
		}
		if (game2.palomitawarrio==1){
			GUI.BeginGroup (new Rect (Screen.width-800, (Screen.height/5)-50, 100, 100));
			GUI.Box (new Rect (0, 0, 100, 100),imagenvs444, imgvs444);
			GUI.EndGroup ();
		}
		if (game2.palomitawarrio==2){
			GUI.BeginGroup (new Rect (Screen.width-900, (Screen.height/5)-50, 100, 100));
			GUI.Box (new Rect (0, 0, 100, 100),imagenvs4444, imgvs4444);
			GUI.EndGroup ();
		}
		GUI.BeginGroup (new Rect (Screen.width-700, (Screen.height/5)-50, 100, 100));
		GUI.Box (new Rect (0, 0, 100, 100),imagenvs3, imgvs3);
		GUI.EndGroup ();

		GUI.BeginGroup (new Rect (0, (Screen.height/5)+60, 256, 40));
		GUI.Box (new Rect (0, 0, 256, 40), imagenfondo3, barravida3);
		
		// vida3 starts at 256, so this bar begins full.
		GUI.BeginGroup (new Rect (0, 0,  vida3, 40));
		GUI.Box (new Rect (0, 0, 256, 40), imagenfrente3, barravida3);
		GUI.EndGroup ();
		GUI.EndGroup ();
		
		
		
		
	}
}
