/*
 * Runs the game scripts from the console in place of Unity. Main sets the screen size, hooks the
 * engine's report and scene-build callbacks to console output and the scene table, loads the start
 * scene, then reads one command per line until input ends or the game asks to quit. Each command
 * drives the engine: frames, button states, collisions, taps, calls to script methods, scene
 * loads, the GUI dump and the random seed. After each frame, cambios prints the fighters'
 * animation changes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using FastControls;

/// <summary>
/// The start. It plays Unity's part for the scripts of src/: builds a scene through the scene
/// table, then runs frames and input from commands typed one a line.
/// </summary>
public static class Program
{
    /// <summary>
    /// The clip last printed for each fighter's Animation. Keys are Animation instances, so after a
    /// scene load the new fighters print their first clip again.
    /// </summary>
    static readonly Dictionary<Animation, string> animaciones = new Dictionary<Animation, string>();

    public static void Main(string[] args)
    {
        int escena = 1;
        // With no argument, scene 1 is used; a non-numeric argument prints usage and exits.
        if (args.Length > 0 && !int.TryParse(args[0], out escena))
        {
            Console.WriteLine("usage: host [SCENE]");
            return;
        }
        // The GUI stub clips everything to Screen.width and Screen.height, so these must be set
        // before the first OnGUI pass.
        Screen.SetResolution(1280, 720, true);
        Engine.report = linea => Console.WriteLine("frame " + Engine.frame + ": " + linea);
        // Engine.Load calls this for every load, including loads the scripts ask for, so each load
        // prints one line.
        Engine.build = indice => Console.WriteLine(escenas.construir(indice)
            ? "scene " + indice + " built"
            : "scene " + indice + " is empty: a menu or interlude that this code doesn't hold");
        Engine.Load(escena);
        string linea;
        while (!Engine.quit && (linea = Console.ReadLine()) != null)
        {
            linea = linea.Trim();
            // Blank lines and lines starting with '#' are skipped; repeated spaces are dropped by
            // the split.
            if (linea.Length > 0 && !linea.StartsWith("#") && !ejecutar(linea.Split(' ', StringSplitOptions.RemoveEmptyEntries)))
            {
                Console.WriteLine("unknown command: " + linea);
            }
        }
    }

    /// <summary>
    /// Returns false for an unknown word or for arguments of the wrong count or format, and Main
    /// then reports the whole line as unknown.
    /// </summary>
    static bool ejecutar(string[] p)
    {
        int n;
        float x, y;
        switch (p[0])
        {
            case "frames" when p.Length == 2 && int.TryParse(p[1], out n):
                // Each frame is 1/60 s, so "frames 60" plays one second; the loop stops early once
                // the game quits.
                for (int i = 0; i < n && !Engine.quit; i++)
                {
                    Engine.Frame(1f / 60);
                    cambios();
                }
                return true;
            case "press" when p.Length == 2:
            // Both words share this body. The state persists until the opposite command, so a
            // press stays held over every following frame.
            case "release" when p.Length == 2:
                FastControls.Button boton = buscar("controls")?.GetComponent<FastControlsRenderer>()?.GetButtonByName(p[1]);
                if (boton == null) Console.WriteLine("no button " + p[1] + " in this scene");
                else boton.isDown = p[0] == "press";
                return true;
            // For example, "hit enemy espada02" makes the enemy collide with a fresh object named
            // espada02.
            case "hit" when p.Length == 3 && (p[1] == "player" || p[1] == "enemy"):
                GameObject tocado = buscar(p[1]);
                if (tocado == null) Console.WriteLine("no " + p[1] + " in this scene");
                else Engine.Collide(tocado, new GameObject(p[2]));
                return true;
            case "tap" when p.Length == 3 && float.TryParse(p[1], out x) && float.TryParse(p[2], out y):
                Engine.Tap(x, y);
                return true;
            // Every behaviour with a public parameterless method of that name is called, not just
            // the first one.
            case "send" when p.Length == 2:
                bool enviado = false;
                foreach (MonoBehaviour b in Engine.Behaviours())
                {
                    MethodInfo m = b.GetType().GetMethod(p[1], BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes);
                    if (m != null)
                    {
                        m.Invoke(b, null);
                        enviado = true;
                    }
                }
                if (!enviado) Console.WriteLine("no script in this scene has " + p[1]);
                return true;
            case "load" when p.Length == 2 && int.TryParse(p[1], out n):
                // Loads at once, unlike SceneManager.LoadScene, which waits for the end of the
                // frame.
                Engine.Load(n);
                return true;
            case "gui" when p.Length == 1:
                foreach (Drawn d in Engine.drawn) Console.WriteLine(d);
                return true;
            case "seed" when p.Length == 2 && int.TryParse(p[1], out n):
                UnityEngine.Random.InitState(n);
                return true;
        }
        return false;
    }

    static GameObject buscar(string nombre)
    {
        return Engine.objects.Find(o => o.name == nombre);
    }

    // A line for each fighter whose animation changed in the frame just run.
    static void cambios()
    {
        foreach (string luchador in new[] { "player", "enemy" })
        {
            Animation anim = buscar(luchador)?.GetComponent<Animation>();
            // A change is printed only when a clip is set and differs from the one last printed; a
            // null clip prints nothing.
            if (anim != null && anim.playing != null && (!animaciones.TryGetValue(anim, out string antes) || antes != anim.playing))
            {
                animaciones[anim] = anim.playing;
                Console.WriteLine("frame " + Engine.frame + ": " + luchador + " " + anim.playing);
            }
        }
    }
}
