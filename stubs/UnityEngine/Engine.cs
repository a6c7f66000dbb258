// A stand-in for the Unity engine, not Unity itself: the objects, components and scene loads
// that the game's scripts call, and PlayerLoop, the frame loop that a host calls to run them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.destroyed;
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            return original.Copy(position, rotation);
        }

        public static void Destroy(GameObject obj)
        {
            PlayerLoop.destroying.Add(obj);
        }

        public static T FindObjectOfType<T>() where T : Component
        {
            return PlayerLoop.scene.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<T>()).FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform;
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.scene.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            // Only the flag changes here, whereas Unity also calls OnEnable or OnDisable on the
            // object's scripts.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return GetComponents<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        internal GameObject Copy(Vector3 position, Quaternion rotation)
        {
            GameObject copy = (GameObject)MemberwiseClone();
            // The copy is shallow: a script field pointing at the template's own objects still
            // points at them in the copy. Unity's Instantiate redirects such references to the
            // copies. The name is also kept as it is, without Unity's "(Clone)" suffix.
            copy.components = components.Select(c => c.CopyTo(copy)).ToList();
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            PlayerLoop.scene.Add(copy);
            return copy;
        }

        internal void Remove()
        {
            destroyed = true;
            components.ForEach(c => c.destroyed = true);
            PlayerLoop.scene.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    // Rotations are carried from place to place but never applied: every object here faces the same way.
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        public void Translate(float x, float y, float z)
        {
            position = new Vector3(position.x + x, position.y + y, position.z + z);
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, 0);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.invocations.Add(new Invocation(this, methodName, PlayerLoop.time + time, repeatRate));
        }

        internal void Send(string methodName, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, args);
        }
    }

    internal record Invocation(MonoBehaviour script, string methodName, float time, float repeatRate);

    // What the Unity player does each frame. The host builds scene i in buildScene and runs Frame.
    public static class PlayerLoop
    {
        public static List<GameObject> scene = new List<GameObject>();
        public static Action<int> buildScene;
        public static bool quit;
        internal static float time;
        internal static List<Invocation> invocations = new List<Invocation>();
        internal static List<GameObject> destroying = new List<GameObject>();

        public static void Frame(float deltaTime, params KeyCode[] held)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            Input.Hold(held);
            foreach (MonoBehaviour script in Running().Where(s => !s.started).ToList())
            {
                script.started = true;
                script.Send("Start");
            }
            foreach (MonoBehaviour script in Running().ToList())
            {
                if (script)
                {
                    script.Send("Update");
                }
            }
            CallInvocations();
            SendTriggers();
            destroying.ForEach(o => o.Remove());
            destroying.Clear();
            invocations.RemoveAll(c => !c.script);
        }

        static IEnumerable<MonoBehaviour> Running()
        {
            return scene.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.enabled);
        }

        static void CallInvocations()
        {
            foreach (Invocation call in invocations.Where(c => c.time <= time).ToList())
            {
                invocations.Remove(call);
                if (call.repeatRate > 0)
                {
                    invocations.Add(call with { time = call.time + call.repeatRate });
                }
                if (call.script)
                {
                    call.script.Send(call.methodName);
                }
            }
        }

        // Sent on every frame that two colliders touch: in this game each touch destroys an obstacle.
        static void SendTriggers()
        {
            // Unity sends OnTriggerEnter only when a contact begins, and only if one of the pair
            // has a Rigidbody. This stub instead tests every active pair each frame, after Update
            // and the invoked methods.
            List<Collider> colliders = scene.Where(o => o.activeSelf).SelectMany(o => o.GetComponents<Collider>()).ToList();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    if (colliders[i].Touches(colliders[j]))
                    {
                        Enter(colliders[i], colliders[j]);
                        Enter(colliders[j], colliders[i]);
                    }
                }
            }
        }

        static void Enter(Collider self, Collider other)
        {
            foreach (MonoBehaviour script in self.gameObject.GetComponents<MonoBehaviour>())
            {
                script.Send("OnTriggerEnter", other);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            // The load is finished inside this call, whereas Unity completes a LoadScene in the
            // next frame.
            PlayerLoop.scene.ToList().ForEach(o => o.Remove());
            PlayerLoop.destroying.Clear();
            PlayerLoop.invocations.Clear();
            PlayerLoop.buildScene(sceneBuildIndex);
        }
    }
}
