// Stand-in for the Unity engine's objects, scene and frame loop: a plain replacement so the project's scripts run, not the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool mDestroyed;

        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.mDestroyed;
        }
        /// <summary>
        /// Destroys at once, marking the object, its components and its children dead and detaching
        /// it, while Unity waits until the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is Behaviour)
                ((Behaviour)obj).Send("OnDestroy");
            obj.mDestroyed = true;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Component component in go.mComponents)
                    Destroy(component);
                foreach (Transform child in go.transform.mChildren.ToArray())
                    Destroy(child.gameObject);
                go.transform.SetParent(null);
            }
        }
        /// <summary>
        /// Copies only component types and the child tree, so fields start fresh and the copy keeps
        /// the original name, whereas Unity copies serialized values and adds a (Clone) suffix.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject copy = new GameObject(original.name);
            foreach (Component component in original.mComponents)
                if (!(component is Transform))
                    copy.AddComponent(component.GetType());
            foreach (Transform child in original.transform.mChildren)
                Instantiate(child.gameObject, copy.transform);
            copy.transform.SetParent(parent);
            return copy;
        }
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (Behaviour behaviour in Behaviour.sLive)
                if (behaviour && behaviour is T)
                    return (T)(Object)behaviour;
            return null;
        }
    }

    public class GameObject : Object
    {
        internal List<Component> mComponents = new List<Component>();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, where Unity gives a plain Transform outside
            // UI.
            transform = AddComponent<RectTransform>();
        }
        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }
        internal Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(require.mType) == null)
                    AddComponent(require.mType);
            Component component = (Component)Activator.CreateInstance(type);
            component.name = name;
            component.gameObject = this;
            mComponents.Add(component);
            if (component is Behaviour)
            {
                Behaviour.sLive.Add((Behaviour)component);
                ((Behaviour)component).Send("Awake");
            }
            return component;
        }
        internal Component GetComponent(Type type)
        {
            return mComponents.Find(type.IsInstanceOfType);
        }
        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform
        {
            get { return gameObject.transform; }
        }
        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        internal List<Transform> mChildren = new List<Transform>();
        private Transform mParent;
        public Vector3 localScale = Vector3.one;
        public int childCount
        {
            get { return mChildren.Count; }
        }
        public Transform GetChild(int index)
        {
            return mChildren[index];
        }
        public void SetParent(Transform parent)
        {
            if (mParent != null)
                mParent.mChildren.Remove(this);
            mParent = parent;
            if (parent != null)
                parent.mChildren.Add(this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
    }

    public class Behaviour : Component
    {
        internal static List<Behaviour> sLive = new List<Behaviour>();
        internal bool mStarted;

        internal void Send(string message)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(this, null);
        }
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Time
    {
        public static float deltaTime;
        public static float unscaledDeltaTime;
        public static float timeScale = 1;

        public static void RunFrame(float seconds)
        {
            unscaledDeltaTime = seconds;
            deltaTime = seconds * timeScale;
            Behaviour.sLive.RemoveAll(behaviour => !behaviour);
            foreach (Behaviour behaviour in Behaviour.sLive.ToArray())
            {
                if (!behaviour)
                    continue;
                if (!behaviour.mStarted)
                {
                    behaviour.mStarted = true;
                    behaviour.Send("Start");
                }
                behaviour.Send("Update");
            }
        }
    }

    public class RequireComponent : Attribute
    {
        internal Type mType;

        public RequireComponent(Type type)
        {
            mType = type;
        }
    }

    public class ExecuteInEditMode : Attribute
    {
    }
}
