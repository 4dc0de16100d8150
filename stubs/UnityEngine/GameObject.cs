// Stand-in for the Unity engine: objects, components and the transform hierarchy.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Every game object sits in one static scene list that finding, waking and messaging all walk,
    /// and an object counts as active in the hierarchy only when it and each of its parents are
    /// active.
    /// </summary>
    public class Object
    {
        public string name;

        // The object is gone: no longer shown, found or updated.
        public static void Destroy(Object obj)
        {
            // This stub removes a game object at once and leaves its children in the scene list,
            // where they are inactive in the hierarchy, and it ignores a component. Unity destroys
            // the children and the component too, after the current frame's updates.
            GameObject gameObject = obj as GameObject;
            if (gameObject != null)
            {
                gameObject.SetActive(false);
                GameObject.scene.Remove(gameObject);
            }
        }

        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject gameObject in GameObject.scene)
            {
                if (includeInactive || gameObject.activeInHierarchy)
                {
                    if (gameObject is T)
                    {
                        found.Add(gameObject as T);
                    }
                    foreach (Component component in gameObject.components)
                    {
                        if (component is T)
                        {
                            found.Add(component as T);
                        }
                    }
                }
            }
            return found.ToArray();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool awoken;
        internal bool started;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            scene.Add(this);
        }

        public Transform transform { get; private set; }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            if (value)
            {
                Engine.AwakeActive();
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(System.Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        // Calls the method of that name, private or public, on every script of the object.
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
            {
                MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(script, null);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
