// A plain stand-in for the Unity engine, not Unity: only the UnityEngine members that src/Scripts uses,
// plus what a host needs to drive the scripts as Unity would (keys, click, deltaTime, the scene asked for, SendMessage).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { A, D, S, W }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 right { get { return new Vector2(1, 0); } }
        public static Vector2 up { get { return new Vector2(0, 1); } }

        public static Vector2 operator *(Vector2 v, float f) { return new Vector2(v.x * f, v.y * f); }
        public static Vector2 operator -(Vector2 v) { return new Vector2(-v.x, -v.y); }

        public override string ToString()
        {
            return FormattableString.Invariant($"({x:0.0}, {y:0.0})");
        }
    }

    public class Transform
    {
        public Vector2 position;

        public void Translate(Vector2 translation)
        {
            position = new Vector2(position.x + translation.x, position.y + translation.y);
        }
    }

    public class GameObject
    {
        public string tag;
        public Transform transform = new Transform();
        // False once SetActive(false) or Destroy took it out of play: a host then stops updating it.
        public bool activeSelf = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour
    {
        public GameObject gameObject = new GameObject();

        public Transform transform { get { return gameObject.transform; } }

        public static void Destroy(GameObject obj)
        {
            // This only marks the object inactive, unlike Unity, which removes it at the end of
            // the frame.
            obj.activeSelf = false;
        }

        // Calls this script's method by name, private or not, as Unity calls Start, Update and OnCollisionEnter2D.
        public void SendMessage(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A missing method makes this throw, unlike Unity, which logs an error.
            method.Invoke(this, value == null ? null : new object[] { value });
        }
    }

    public static class Input
    {
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static bool mouseDown;

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return button == 0 && mouseDown;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Application
    {
        // The scene last asked for; the host loads it after the frame and clears it.
        public static string levelToLoad;

        public static void LoadLevel(string name)
        {
            levelToLoad = name;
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
    public class Text
    {
        public string text;
    }
}
