// A plain stand-in for the Unity engine, not the engine: objects, components, transforms, vectors,
// input, randomness and logging, only as far as src/ calls them. Engine.cs is the host side.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Gives only the name, where Unity's ToString adds the type in brackets.
        /// </summary>
        public override string ToString() => name;

        public static GameObject Instantiate(GameObject original) =>
            Instantiate(original, original.transform.position, original.transform.rotation);

        /// <summary>A copy of the object and its components, fields copied, that runs from the next frame.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.SetActive(original.activeSelf);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (var component in original.components.Skip(1))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        /// <summary>Removes the object from the scene at the frame's end.</summary>
        public static void Destroy(GameObject obj) => Engine.doomed.Add(obj);

        /// <summary>
        /// Includes inactive objects and disabled components, unlike Unity's FindObjectOfType,
        /// which skips inactive objects.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Component =>
            Engine.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Also finds inactive objects, which Unity's GameObject.Find does not.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

        /// <summary>
        /// Includes inactive objects, which Unity leaves out.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.Call(this, methodName, repeatRate) { due = Engine.time + time });

        public void CancelInvoke(string methodName) =>
            Engine.invokes.RemoveAll(c => c.target == this && c.method == methodName);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;

        // Nothing here turns an object, so up is the world's up.
        public Vector3 up => new Vector3(0, 1, 0);

        public void Translate(Vector3 translation) => position = position + translation;

        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
    }

    public struct Quaternion
    {
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator /(Vector2 v, float d) => new Vector2(v.x / d, v.y / d);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public override string ToString() => $"({x:0.##}, {y:0.##})";
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>From min to max, both ends included.</summary>
        public static float Range(float min, float max) => min + (max - min) * (random.Next(0x1000001) / (float)0x1000000);

        /// <summary>From min to max, max excluded.</summary>
        public static int Range(int min, int max) => min < max ? random.Next(min, max) : min;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>Host: set once the game asked to quit.</summary>
        public static bool quitCalled;

        public static void Quit() => quitCalled = true;
    }

    public enum KeyCode { S, M, Escape }

    public static class Input
    {
        /// <summary>Host: the mouse's screen position and the "Horizontal" axis this frame.</summary>
        public static Vector3 mousePosition;
        public static float horizontal;
        internal static HashSet<string> held = new HashSet<string>(), before = new HashSet<string>();

        /// <summary>
        /// Gives the host's value at once, like GetAxisRaw; Unity's default Horizontal axis eases
        /// towards it.
        /// </summary>
        public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : 0;

        public static bool GetButton(string buttonName) => buttonName == "Horizontal" ? horizontal != 0 : held.Contains(buttonName);

        public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !before.Contains(buttonName);

        public static bool GetKey(KeyCode key) => held.Contains(key.ToString());

        public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
    }
}
