using UnityEngine;
using UnityEngine.SceneManagement;

public class gameover : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Buttons are fixed 200 by 100 pixels at a tenth of the screen size, with Salir 400 pixels
    /// below Jugar.
    /// </summary>
    void OnGUI()
    {

        GUI.contentColor = Color.yellow;
        GUI.contentColor = Color.cyan;

        //pinta el boton de jugar
        if (GUI.Button(new Rect((Screen.width / 10), (Screen.height / 10), 200, 100), "Jugar"))
        {
            SceneManager.LoadScene(4);//y si se acciona el boton carga la escena 4
        }

        //pinta el boton de salir
        if (GUI.Button(new Rect((Screen.width / 10), (Screen.height / 10 + 400), 200, 100), "Salir"))
        {
            // Application.Quit has no effect when running inside the Unity editor.
            Application.Quit();//y se acciona el boton y te saca del juego
        }

    }
}
