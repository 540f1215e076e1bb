using System;
using System.Reflection;
using UnityEngine;
using FastControls;

/// <summary>
/// The scene table: builds each scene that the scripts of src/ fill and wires their fields as the
/// scene's inspector would. It is the one place that builds scenes, for the host and the tests.
/// </summary>
public static class escenas
{
    static readonly string[] botones = { "ButtonA", "ButtonB", "ButtonC", "ButtonD", "ButtonE", "ButtonF" };

    // Returns false for the indices this code doesn't hold (menus and interludes): their scene
    // stays empty.
    public static bool construir(int indice)
    {
        switch (indice)
        {
            case 1: pelea<game, controlador, enemy, barravida>(); return true;
            case 5: pelea<game2, controlador2, enemy2, barravida2>(); return true;
            case 7: pelea<game3, controlador3, enemy3, barravida3>(); return true;
            case 3:
                objeto("gameover", 0).AddComponent<gameover>();
                objeto("ads", 0).AddComponent<admobScript>();
                cablear(null);
                return true;
            default: return false;
        }
    }

    static void pelea<J, P, E, H>() where J : MonoBehaviour, new() where P : MonoBehaviour, new()
        where E : MonoBehaviour, new() where H : MonoBehaviour, new()
    {
        objeto("game", 0).AddComponent<J>();
        GameObject jugador = objeto("player", -4);
        jugador.AddComponent<P>();
        jugador.AddComponent<Animation>();
        GameObject enemigo = objeto("enemy", 4);
        enemigo.AddComponent<E>();
        enemigo.AddComponent<Animation>();
        objeto("hud", 0).AddComponent<H>();
        FastControlsRenderer controles = objeto("controls", 0).AddComponent<FastControlsRenderer>();
        foreach (string boton in botones)
        {
            controles.buttons.Add(new FastControls.Button { name = boton });
        }
        cablear(controles);
    }

    static GameObject objeto(string nombre, float x)
    {
        GameObject o = new GameObject(nombre);
        o.transform.position = new Vector3(x, 0, 0);
        Engine.objects.Add(o);
        return o;
    }

    // Each public GameObject gets a blank placeholder named after its field, each Texture2D a blank
    // texture, each GUIStyle a plain style, anim the object's own Animation and
    // fastControlsRenderer the scene's controls.
    static void cablear(FastControlsRenderer controles)
    {
        foreach (MonoBehaviour b in Engine.Behaviours())
        {
            foreach (FieldInfo campo in b.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type tipo = campo.FieldType;
                if (tipo == typeof(GameObject)) campo.SetValue(b, new GameObject(campo.Name));
                else if (tipo == typeof(Texture2D)) campo.SetValue(b, new Texture2D { name = campo.Name });
                else if (tipo == typeof(GUIStyle)) campo.SetValue(b, new GUIStyle());
                else if (tipo == typeof(Animation)) campo.SetValue(b, b.gameObject.GetComponent<Animation>());
                else if (tipo == typeof(FastControlsRenderer)) campo.SetValue(b, controles);
            }
        }
    }
}
