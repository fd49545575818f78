// Stand-in for the Unity engine's objects and components: only the members that the scripts in src/ call
// (../shared/STANDIN-API.md), plus what the frame loop in Engine.cs and the host need to create and drive them.
// Not the engine: no rendering, and a plain integrator in place of the physics engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        /// <summary>
        /// Removes the object at once and calls no OnDestroy, whereas Unity delays destruction
        /// until after the current Update loop and calls OnDestroy on its scripts.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is Transform t)
            {
                Debug.Log("Destroying the transform component is not allowed: destroy the game object '" + t.gameObject.name + "' instead.");
                return;
            }
            if (o is GameObject g)
            {
                Engine.objects.Remove(g);
                foreach (var c in g.components) c.destroyed = true;
            }
            else if (o is Component c) c.gameObject.components.Remove(c);
            if (o != null) o.destroyed = true;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.components.Clear();
            foreach (var c in source.components)
            {
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.Created(copy.components);
            return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool inScene;
        public string tag = "Untagged";

        /// <summary>A new object in the open scene, or a prefab (inScene false) that only Instantiate brings in.</summary>
        public GameObject(string name, bool inScene = true)
        {
            this.name = name;
            this.inScene = inScene;
            components.Add(new Transform { gameObject = this });
            if (inScene) Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (inScene) Engine.Created(new[] { c });
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => GetComponent<Renderer>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public AudioSource audio => GetComponent<AudioSource>();
        public GUIText guiText => GetComponent<GUIText>();
        public GUITexture guiTexture => GetComponent<GUITexture>();

        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool started;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.repeats.Add(new Engine.Repeat { target = this, method = methodName, due = Time.time + time, rate = repeatRate });
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Rotate(Vector3 eulerAngles) => rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public enum RigidbodyInterpolation { None, Interpolate }

    public class Rigidbody : Component
    {
        public float drag, mass = 1;
        public Vector3 velocity, angularVelocity;
        public bool freezeRotation;
        public RigidbodyInterpolation interpolation;
        Vector3 force, torque;

        public void AddForce(Vector3 f) => force = force + f;
        public void AddTorque(Vector3 t) => torque = torque + t;
        public void Sleep() => velocity = angularVelocity = force = torque = Vector3.zero;

        /// <summary>One fixed step: forces, gravity and drag change the velocity, and the velocity moves the object.</summary>
        internal void Step(float dt)
        {
            velocity = (velocity + force * (dt / mass) + Physics.gravity * dt) * Math.Max(0, 1 - drag * dt);
            // Angular velocity only builds up here and never turns the transform, whereas Unity
            // rotates the body by it.
            if (!freezeRotation) angularVelocity = angularVelocity + torque * (dt / mass);
            transform.position = transform.position + velocity * dt;
            force = torque = Vector3.zero;
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Vector3 point;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        /// <summary>The nearest hit on the unit box around each object that has a Collider.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            float best = float.MaxValue;
            foreach (var g in Engine.objects.Where(g => g.collider))
            {
                Vector3 c = g.transform.position;
                float[] o = { ray.origin.x - c.x, ray.origin.y - c.y, ray.origin.z - c.z };
                float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
                // near starts at 0, so a ray starting inside a box hits it at its origin, whereas
                // Unity's Raycast does not detect colliders that contain the origin.
                float near = 0, far = best;
                for (int i = 0; i < 3; i++)
                {
                    if (d[i] == 0)
                    {
                        if (Math.Abs(o[i]) > 0.5f) far = -1;
                        continue;
                    }
                    float a = (-0.5f - o[i]) / d[i], b = (0.5f - o[i]) / d[i];
                    near = Math.Max(near, Math.Min(a, b));
                    far = Math.Min(far, Math.Max(a, b));
                }
                if (near > far) continue;
                best = near;
                hit.point = ray.origin + ray.direction * near;
            }
            return best < float.MaxValue;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>
        /// Takes the first object tagged MainCamera even if its Camera is disabled, whereas Unity
        /// returns the first enabled camera with that tag.
        /// </summary>
        public static Camera main => Engine.objects.FirstOrDefault(g => g.tag == "MainCamera")?.GetComponent<Camera>();

        public Ray ScreenPointToRay(Vector3 position)
        {
            float h = (float)Math.Tan(fieldOfView * Math.PI / 360);
            var d = new Vector3((position.x / Screen.width * 2 - 1) * h * Screen.width / Screen.height, (position.y / Screen.height * 2 - 1) * h, 1);
            return new Ray { origin = transform.position, direction = (transform.rotation * d).normalized };
        }
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool loop;
        float end = -1;

        /// <summary>
        /// Playing ends one clip length after Play regardless of loop or pitch, whereas Unity keeps
        /// a looping source playing and changes the duration with pitch.
        /// </summary>
        public bool isPlaying => Time.time < end;
        public void Play() => end = Time.time + (clip ? clip.length : 0);
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class GUISkin : Object { }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public string name;
        public GUIStyleState normal = new GUIStyleState();

        public static implicit operator GUIStyle(string name) => new GUIStyle { name = name };
    }
}
