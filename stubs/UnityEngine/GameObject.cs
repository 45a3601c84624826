// A stand-in for the Unity engine: a scene object and its components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";

        /// <summary>
        /// The new object is active and joins the scene that the player loop walks.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf => active;

        // The stand-in has no parenting, so an object is active in the hierarchy when it is itself.
        public bool activeInHierarchy => active;

        public void SetActive(bool value)
        {
            if (value == active)
            {
                return;
            }
            active = value;
            if (value)
            {
                foreach (var behaviour in components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
                {
                    PlayerLoop.Call(behaviour, "OnEnable");
                }
            }
            else
            {
                PlayerLoop.StopCoroutines(owner => owner.gameObject == this);
            }
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>
        /// A Transform subtype such as RectTransform takes the place of the object's transform.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType);
            component.gameObject = this;
            if (component is Transform newTransform)
            {
                components.Remove(transform);
                components.Insert(0, newTransform);
                transform = newTransform;
            }
            else
            {
                components.Add(component);
            }
            if (active && component is MonoBehaviour)
            {
                PlayerLoop.Call(component, "OnEnable");
            }
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Calls methodName, public or not, on each component that has it.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components.ToList())
            {
                PlayerLoop.Call(component, methodName, value);
            }
        }

        internal void Remove(Component component)
        {
            components.Remove(component);
            component.gameObject = null;
            PlayerLoop.StopCoroutines(owner => owner == component);
        }
    }
}
