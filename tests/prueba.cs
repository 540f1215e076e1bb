using System;
using UnityEngine;
using FastControls;
using Xunit;

// The scripts share statics, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One level's bout: its scene, its numbers, and the statics of its game and HUD scripts.
/// </summary>
public class nivel
{
    public int escena, golpe, disparo, especial;
    public string proyectil;
    public Type juego, hud;

    public static nivel de(int escena)
    {
        switch (escena)
        {
            case 1: return new nivel { escena = 1, golpe = 5, disparo = 20, especial = 50, proyectil = "FireBeamMobile(Clone)", juego = typeof(game), hud = typeof(barravida) };
            case 5: return new nivel { escena = 5, golpe = 10, disparo = 30, especial = 60, proyectil = "RedPlasmaGunMobile(Clone)", juego = typeof(game2), hud = typeof(barravida2) };
            default: return new nivel { escena = 7, golpe = 10, disparo = 30, especial = 60, proyectil = "SlimeBallMobile(Clone)", juego = typeof(game3), hud = typeof(barravida3) };
        }
    }

    public int vida { get { return (int)leer(hud, "vida"); } }
    public int vida2 { get { return (int)leer(hud, "vida2"); } }
    public int vida3 { get { return (int)leer(hud, "vida3"); } }
    public int palomitawarrio { get { return (int)leer(juego, "palomitawarrio"); } }
    public int palomitaenemy { get { return (int)leer(juego, "palomitaenemy"); } }
    public int round { get { return (int)leer(juego, "round"); } }
    public string cadena { get { return (string)leer(juego, "cadena"); } }

    static object leer(Type tipo, string campo)
    {
        return tipo.GetField(campo).GetValue(null);
    }
}

/// <summary>
/// Builds a scene through the host's scene table and plays it as the host does.
/// </summary>
public static class prueba
{
    public static nivel cargar(int escena)
    {
        Screen.SetResolution(1280, 720, true);
        UnityEngine.Random.InitState(1);
        game.palomitawarrio = game.palomitaenemy = 0;
        game2.palomitawarrio = game2.palomitaenemy = 0;
        game3.palomitawarrio = game3.palomitaenemy = 0;
        game.round = game2.round = game3.round = 1;
        Engine.quit = false;
        Engine.report = null;
        Engine.build = indice => escenas.construir(indice);
        Engine.Load(escena);
        return nivel.de(escena);
    }

    public static void frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            Engine.Frame(1f / 60);
        }
    }

    public static void hasta(Func<bool> condicion, int maximo = 600)
    {
        for (int i = 0; i < maximo && !condicion(); i++)
        {
            Engine.Frame(1f / 60);
        }
        Assert.True(condicion());
    }

    public static GameObject objeto(string nombre)
    {
        return Engine.objects.Find(o => o.name == nombre);
    }

    public static string anim(string luchador)
    {
        return objeto(luchador).GetComponent<Animation>().playing;
    }

    public static void boton(string nombre, bool abajo)
    {
        objeto("controls").GetComponent<FastControlsRenderer>().GetButtonByName(nombre).isDown = abajo;
    }

    // A tap of one frame on the button.
    public static void pulsar(string nombre)
    {
        boton(nombre, true);
        frames(1);
        boton(nombre, false);
    }

    public static void golpear(string luchador, string nombre, int veces = 1)
    {
        for (int i = 0; i < veces; i++)
        {
            Engine.Collide(objeto(luchador), new GameObject(nombre));
        }
    }

    // 30 sword hits of 10 beat the opponent; 60 hand hits beat the player in any level.
    public static void ganar()
    {
        golpear("enemy", "espada02", 30);
    }

    public static void perder()
    {
        golpear("player", "Bip01_L_Finger1Nub", 60);
    }

    // What shows on screen of the box with this texture in the last OnGUI pass, or null.
    public static string dibujo(string textura)
    {
        return Engine.drawn.Find(d => d.texture != null && d.texture.name == textura)?.rect.ToString();
    }
}
