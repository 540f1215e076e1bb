// Stand-in for the Unity engine, which can't run here: a plain object model with only the
// members that src/ calls. It is not Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // As in Unity, the copy is named after the original with "(Clone)" and joins the running
        // scene.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copia = new GameObject(original.name + "(Clone)");
            copia.transform.position = position;
            copia.transform.rotation = rotation;
            Engine.objects.Add(copia);
            Engine.Report("spawned " + copia.name + " at " + position);
            return copia;
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject objeto && Engine.objects.Remove(objeto))
            {
                Engine.Report("destroyed " + objeto.name);
            }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T componente = new T();
            componente.gameObject = this;
            components.Add(componente);
            return componente;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component componente in components)
            {
                if (componente is T buscado)
                {
                    return buscado;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
    }

    public class Animation : Behaviour
    {
        // The clip last asked for, for the host and tests to read.
        public string playing { get; private set; }

        public void CrossFade(string animation)
        {
            playing = animation;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}
