// Stand-in for the Unity engine: the members that the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static T FindObjectOfType<T>() =>
            GameObject.scene.Where(o => o.activeSelf).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new();
        readonly List<Component> components = new();
        public string name, tag = "Untagged";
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
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Inactive objects are found here as well, unlike Unity, whose GameObject.Find returns
        /// only active ones.
        /// </summary>
        public static GameObject Find(string name) => scene.Find(o => o.name == name);

        /// <summary>
        /// Only non-public instance methods are found here, and a missing method is skipped
        /// silently. Unity's SendMessage also calls public methods and by default logs an error
        /// when nothing receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
            {
                var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic);
                method?.Invoke(behaviour, value == null ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 position;
        public Transform parent { get; private set; }
        public Transform root => parent?.root ?? this;

        public void SetParent(Transform newParent) => parent = newParent;

        public IEnumerator GetEnumerator() => GameObject.scene.Select(o => o.transform).Where(t => t.parent == this).GetEnumerator();
    }

    public class RectTransform : Transform { }

    public class Collider2D : Component { }

    public record struct Vector3(float x, float y, float z);

    public class Sprite { public string name; }

    public class SerializeField : Attribute { }

    public class TextAreaAttribute : Attribute { public TextAreaAttribute(int minLines, int maxLines) { } }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static int releasedButton = -1;

        public static bool GetMouseButtonUp(int button) => button == releasedButton;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Image : Component { public Sprite sprite; }

    public class Button : Component { }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }

    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static int loadedBuildIndex = -1;
        public static Action<int> sceneLoaded;

        /// <summary>
        /// Loading happens at once here, whereas Unity finishes a scene load in the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.scene.Clear();
            loadedBuildIndex = sceneBuildIndex;
            Console.WriteLine("Loaded scene " + sceneBuildIndex);
            sceneLoaded?.Invoke(sceneBuildIndex);
        }
    }
}
