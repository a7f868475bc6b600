// Stand-in for the Unity engine, which cannot run here: only the members that the game's scripts
// call, doing what the scripts rely on, so that they run as plain .NET. The host (the example, a
// test) plays the engine's part: it builds the scene, sends the messages and moves the mouse.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static T FindObjectOfType<T>() where T : Component
        {
            return GameObject.scene.Where(o => o.activeSelf).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public string name;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        // Calls the named method, public or not, on each MonoBehaviour of this object.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
            {
                MethodInfo method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        Transform parent;
        public Transform root => parent == null ? this : parent.root;

        public void SetParent(Transform newParent)
        {
            if (newParent != this)
            {
                parent = newParent;
            }
        }
    }

    public class RectTransform : Transform { }

    public class Collider2D : Component { }

    public record struct Vector3(float x, float y, float z);

    // The game's art is not here: a sprite is a blank placeholder with a name.
    public class Sprite
    {
        public string name;
    }

    public class SerializeField : Attribute { }

    public class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines) { }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        // The mouse button released in this frame, set by the host; -1 for none.
        public static int releasedButton = -1;

        public static bool GetMouseButtonUp(int button)
        {
            return button == releasedButton;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Button : Component { }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The build index of the scene loaded last, for the host to read; -1 before any.
        public static int loadedBuildIndex { get; private set; } = -1;

        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.scene.Clear();
            loadedBuildIndex = sceneBuildIndex;
            Console.WriteLine("Loaded scene " + sceneBuildIndex);
        }
    }
}
