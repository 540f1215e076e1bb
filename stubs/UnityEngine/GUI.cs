// Stand-in for the Unity engine, which can't run here: immediate-mode GUI that records what it
// draws instead of rendering it. Groups offset and clip what is inside them, as Unity's do. It is
// not Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // One box or button of an OnGUI pass: its texture or label and what shows of it on screen.
    public class Drawn
    {
        public Texture texture;
        public string label;
        public Rect rect;

        public override string ToString()
        {
            return (texture != null ? "box " + texture.name : "button " + label) + " " + rect;
        }
    }

    public static class GUI
    {
        public static Color contentColor;

        // Each open group: its origin on screen and the part of the screen it lets show.
        static readonly Stack<(Vector2 origen, Rect recorte)> grupos = new Stack<(Vector2, Rect)>();

        internal static void Reset()
        {
            grupos.Clear();
        }

        public static void BeginGroup(Rect position)
        {
            Rect pantalla = EnPantalla(position, out Vector2 origen);
            grupos.Push((origen, Cortar(pantalla)));
        }

        public static void EndGroup()
        {
            grupos.Pop();
        }

        public static void Box(Rect position, Texture image, GUIStyle style)
        {
            Rect visible = Cortar(EnPantalla(position, out _));
            if (visible.width > 0 && visible.height > 0)
            {
                Engine.drawn.Add(new Drawn { texture = image, rect = visible });
            }
        }

        public static bool Button(Rect position, string text)
        {
            Rect visible = Cortar(EnPantalla(position, out _));
            if (visible.width <= 0 || visible.height <= 0)
            {
                return false;
            }
            Engine.drawn.Add(new Drawn { label = text, rect = visible });
            Vector2? toque = Engine.tap;
            return toque.HasValue && toque.Value.x >= visible.x && toque.Value.x < visible.x + visible.width
                && toque.Value.y >= visible.y && toque.Value.y < visible.y + visible.height;
        }

        static Rect EnPantalla(Rect position, out Vector2 origen)
        {
            Vector2 padre = grupos.Count > 0 ? grupos.Peek().origen : new Vector2(0, 0);
            origen = new Vector2(padre.x + position.x, padre.y + position.y);
            return new Rect(origen.x, origen.y, position.width, position.height);
        }

        static Rect Cortar(Rect r)
        {
            Rect c = grupos.Count > 0 ? grupos.Peek().recorte : new Rect(0, 0, Screen.width, Screen.height);
            float x = Math.Max(r.x, c.x), y = Math.Max(r.y, c.y);
            float ancho = Math.Min(r.x + r.width, c.x + c.width) - x;
            float alto = Math.Min(r.y + r.height, c.y + c.height) - y;
            return new Rect(x, y, Math.Max(0, ancho), Math.Max(0, alto));
        }
    }
}
