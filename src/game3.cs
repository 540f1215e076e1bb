using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class game3 : MonoBehaviour
{
    public static float xw;
    public static float xe;
    public static float vidaw1, vidaw2, vidaw3, vidae1, vidae2, vidae3;
    public static float poder;
    public static int nivel, palomitawarrio, palomitaenemy;

    public static int round = 1;

    Text txt;
    public static string cadena = "";
    // Start is called before the first frame update
    void Start()
    {

        txt = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Copies both fighters' x each frame into statics, so scripts compare positions without
        // holding object references.
        xw = controlador3.x;
        xe = enemy3.x;
    }
}
