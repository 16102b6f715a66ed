// Stand-in for Unity and its Android player, whose billing answers unpaid.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine {
    public class Object {
        public string name;
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class GameObject : Object {
        List<MonoBehaviour> components = new();
        public Transform transform;
        public bool activeSelf = true;
        public GameObject(string name) {
            this.name = name;
            transform = new Transform { gameObject = this };
        }
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : MonoBehaviour, new() {
            components.Add(new T { gameObject = this });
            return (T)components[^1];
        }
        public void SendMessage(string methodName) {
            foreach (var component in components)
                component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, null);
        }
    }

    public class Transform {
        public GameObject gameObject;
        public Transform parent;
        public string name => gameObject.name;
    }

    public class MonoBehaviour : Object {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        /// <summary>
        /// Unlike Unity, which calls only this behaviour's method on the main thread after scaled
        /// game time, this sends the message to every component from a new thread after real time.
        /// </summary>
        public void Invoke(string methodName, float time) =>
            new Thread(() => { Thread.Sleep((int)(time * 1000)); gameObject.SendMessage(methodName); }).Start();
    }

    public static class PlayerPrefs {
        static Dictionary<string, int> values = new();
        public static int GetInt(string key) => values.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => values[key] = value;
    }

    public static class Debug {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application {
        public static int loadedLevel;
        public static void LoadLevel(int index) => loadedLevel = index;
    }

    public class AndroidJavaObject {
        public void Call(string methodName, params object[] args) =>
            Console.WriteLine($"Android {methodName}({string.Join(", ", args)})");
        /// <summary>
        /// Ignores fieldName and returns a new T.
        /// </summary>
        public T GetStatic<T>(string fieldName) where T : new() => new T();
    }

    public class AndroidJavaClass : AndroidJavaObject {
        public AndroidJavaClass(string className) { }
    }
}

namespace UnityEngine.SceneManagement { }
