// A plain stand-in for the Unity engine, the host of the game's scripts; not the engine. It keeps
// one scene of GameObjects, sends the engine's messages to the scripts by name, runs their
// coroutines and loads the scenes that the host program builds in code. No physics is simulated
// and nothing is drawn: through Host, the host program says which frames pass, what is clicked and
// what touches what.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    /// <summary>A turn about z alone, in degrees: the scripts turn about nothing else.</summary>
    public struct Quaternion
    {
        public float z;

        public static Quaternion identity => new Quaternion();
    }

    public static class Time
    {
        public static float deltaTime;

        public static int frameCount;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Object
    {
        public static void Destroy(Object target)
        {
            if (target is GameObject gameObject) GameObject.scene.Remove(gameObject);
            if (target is Component component) component.gameObject.components.Remove(component);
        }

        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

        /// <summary>An active clone named "(name)(Clone)", with copies of the original's components.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (var component in original.components) clone.Add(component.Copy());
            foreach (var script in clone.components.OfType<MonoBehaviour>().ToList()) Host.Wake(script);
            return clone;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        /// <summary>Null once the collider is destroyed.</summary>
        public Collider collider => (Collider) GetComponent(typeof(Collider));

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>Active objects only.</summary>
        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.activeSelf && g.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(g => g.activeSelf && g.tag == tag).ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = Add(new T());
            if (component is MonoBehaviour script) Host.Wake(script);
            return (T) component;
        }

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public Component GetComponent(string type) => gameObject.GetComponent(type);

        internal virtual Component Copy() => (Component) MemberwiseClone();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        /// <summary>Moves along the object's own axes.</summary>
        public void Translate(float x, float y, float z)
        {
            double angle = rotation.z * Math.PI / 180;
            position.x += (float) (x * Math.Cos(angle) - y * Math.Sin(angle));
            position.y += (float) (x * Math.Sin(angle) + y * Math.Cos(angle));
            position.z += z;
        }

        public void Rotate(float x, float y, float z) => rotation.z += z;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class Animator : Component
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;

        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;

        internal override Component Copy()
        {
            var copy = (Animator) base.Copy();
            copy.bools = new Dictionary<string, bool>(bools);
            return copy;
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Host.Step(new Host.Routine { owner = this, body = routine });

        internal override Component Copy()
        {
            var copy = (MonoBehaviour) base.Copy();
            copy.started = false;
            return copy;
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        public static void LoadLevel(string name) => LoadLevel(Host.scenes.FindIndex(s => s.name == name));

        /// <summary>
        /// Destroys every object not kept by DontDestroyOnLoad, builds the scene, then sends
        /// OnLevelWasLoaded to all active objects.
        /// </summary>
        public static void LoadLevel(int index)
        {
            GameObject.scene.RemoveAll(g => !g.kept);
            Host.scenes[index].build();
            loadedLevel = index;
            foreach (var gameObject in GameObject.scene.ToList()) Host.Send(gameObject, "OnLevelWasLoaded", index);
        }
    }

    /// <summary>What the host program does in place of the engine's loop, input and physics.</summary>
    public static class Host
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
        }

        internal static List<(string name, Action build)> scenes = new List<(string, Action)>();
        static readonly List<Routine> routines = new List<Routine>();
        static double now;

        /// <summary>Starts afresh with the scenes in build order, scene 0 built, as at start-up.</summary>
        public static void Run(params (string name, Action build)[] buildOrder)
        {
            GameObject.scene.Clear();
            routines.Clear();
            now = 0;
            Application.loadedLevel = 0;
            scenes = buildOrder.ToList();
            if (scenes.Count > 0) scenes[0].build();
        }

        /// <summary>Start before a script's first Update, Update to every script, then the coroutines that are due.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.frameCount++;
            now += deltaTime;
            foreach (var script in GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList())
            {
                if (!Alive(script)) continue;
                if (!script.started) Send(script, "Start");
                script.started = true;
                Send(script, "Update");
            }

            foreach (var routine in routines.Where(r => r.resumeAt <= now).ToList())
            {
                routines.Remove(routine);
                if (Alive(routine.owner)) Step(routine);
            }
        }

        public static void Click(GameObject target)
        {
            if (target.collider?.enabled != true) return;
            Send(target, "OnMouseDown");
            Send(target, "OnMouseUp");
        }

        public static void Collide(GameObject a, GameObject b)
        {
            if (a.collider?.enabled != true || b.collider?.enabled != true) return;
            Send(a, "OnCollisionEnter", new Collision { gameObject = b });
            Send(b, "OnCollisionEnter", new Collision { gameObject = a });
        }

        public static void Trigger(GameObject a, GameObject b)
        {
            Collider colliderA = a.collider, colliderB = b.collider;
            if (colliderA?.enabled != true || colliderB?.enabled != true) return;
            Send(a, "OnTriggerEnter", colliderB);
            Send(b, "OnTriggerEnter", colliderA);
        }

        static bool Alive(MonoBehaviour script) => script.gameObject.activeSelf && GameObject.scene.Contains(script.gameObject);

        internal static void Wake(MonoBehaviour script)
        {
            Send(script, "Awake");
            Send(script, "Main");
        }

        internal static void Send(GameObject target, string message, params object[] args)
        {
            foreach (var script in target.components.OfType<MonoBehaviour>().ToList()) Send(script, message, args);
        }

        /// <summary>A message that returns IEnumerator runs as a coroutine. What it throws is logged, as the engine does.</summary>
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            var method = script.GetType().GetMethod(message);
            if (method == null || method.GetParameters().Length != args.Length || !Alive(script)) return;
            try
            {
                if (method.Invoke(script, args) is IEnumerator routine) script.StartCoroutine(routine);
            }
            catch (TargetInvocationException e)
            {
                Log(script, e.InnerException);
            }
        }

        /// <summary>Runs a coroutine to its next yield; a WaitForSeconds holds it until that much frame time has passed.</summary>
        internal static void Step(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext()) return;
                routine.resumeAt = now + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
                routines.Add(routine);
            }
            catch (Exception e)
            {
                Log(routine.owner, e);
            }
        }

        static void Log(MonoBehaviour script, Exception e) =>
            Console.Error.WriteLine($"{script.GetType().Name} on {script.gameObject.name}: {e.GetType().Name}: {e.Message}");
    }
}
