// Stand-in for Unity's object model (not the engine): objects, components and transforms, as far
// as the game's scripts use them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// False for null and for a destroyed object, as in Unity.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return (object)obj != null && !obj.destroyed;
        }

        /// <summary>
        /// A copy of the GameObject with its children and components, named "name(Clone)", put in
        /// the scene and woken.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            // The original is cast to GameObject, so passing a component throws
            // InvalidCastException in this stub; Unity also accepts a component and returns the
            // matching component on the copy.
            GameObject copy = ((GameObject)original).Copy(null);
            copy.name = original.name + "(Clone)";
            PlayerLoop.Wake();
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = ((GameObject)original).Copy(null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            PlayerLoop.Wake();
            return copy;
        }

        /// <summary>
        /// The GameObject goes at the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject can be destroyed here: a component throws InvalidCastException,
            // where Unity removes just that component, and Unity's optional delay argument is
            // absent.
            PlayerLoop.destroyQueue.Add((GameObject)obj);
        }

        /// <summary>
        /// The components of type T on active scene objects, in the order they were added.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Component
        {
            List<T> found = new List<T>();
            foreach (Component component in PlayerLoop.components)
            {
                if (component is T match && component.gameObject.inScene && component.gameObject.activeInHierarchy)
                {
                    found.Add(match);
                }
            }
            return found.ToArray();
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        internal bool inScene = true;
        bool active = true;

        public string tag = "Untagged";

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
            scene.Add(this);
        }

        public Transform transform { get; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
            if (value)
            {
                PlayerLoop.Wake();
            }
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T match)
                {
                    return match;
                }
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            PlayerLoop.Wake();
            return component;
        }

        /// <summary>
        /// A method name that no component has is skipped silently in this stub, whereas Unity by
        /// default logs an error when SendMessage finds no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                PlayerLoop.Call(component, methodName, value);
            }
        }

        /// <summary>
        /// Matches the whole name only, whereas Unity's GameObject.Find also takes a path with
        /// slashes.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in scene)
            {
                if (go.name == name && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return scene.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
        }

        internal void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            PlayerLoop.components.Add(component);
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name);
            copy.tag = tag;
            copy.active = active;
            copy.transform.Attach(parent);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copy.transform.rotation = transform.rotation;
            foreach (Component component in components)
            {
                copy.Attach(component.Clone());
            }
            foreach (Transform child in transform)
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }

        /// <summary>
        /// Takes this object and its children out of the scene, as a prefab.
        /// </summary>
        internal void LeaveScene()
        {
            inScene = false;
            scene.Remove(this);
            foreach (Transform child in transform)
            {
                child.gameObject.LeaveScene();
            }
        }
    }

    public class Component : Object
    {
        internal bool awoken;
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Clone()
        {
            Component copy = (Component)MemberwiseClone();
            copy.awoken = false;
            copy.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain property here: changing it calls no OnEnable or OnDisable, as Unity would.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Returns nothing in this stub, whereas Unity returns a Coroutine handle that
        /// StopCoroutine can take.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.StartCoroutine(this, routine);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public enum Space
    {
        World = 0,
        Self = 1,
    }

    /// <summary>
    /// World position is the parent's world position plus the local one; a parent's rotation and
    /// scale are kept but not applied to its children.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        Transform parentTransform;
        List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        internal Transform(GameObject owner)
        {
            gameObject = owner;
        }

        public Transform parent
        {
            get { return parentTransform; }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return children.GetEnumerator();
        }

        /// <summary>
        /// Keeps the world position, as Unity does by default.
        /// </summary>
        public void SetParent(Transform parent)
        {
            Vector3 world = position;
            Attach(parent);
            position = world;
        }

        internal void Attach(Transform parent)
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = parent;
            if (parent != null)
            {
                parent.children.Add(this);
            }
        }

        public void Translate(float x, float y, float z, Space relativeTo)
        {
            Vector3 move = new Vector3(x, y, z);
            position = position + (relativeTo == Space.World ? move : rotation * move);
        }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion turn = Quaternion.Euler(eulers.x, eulers.y, eulers.z);
            rotation = relativeTo == Space.World ? turn * rotation : rotation * turn;
        }

        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo)
        {
            Rotate(new Vector3(xAngle, yAngle, zAngle), relativeTo);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }
}
