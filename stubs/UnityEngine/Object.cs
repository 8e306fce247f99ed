// Stand-in for the Unity engine's Object, GameObject and MonoBehaviour: a named object, and a game
// object that creates its components and calls their Awake as the engine does: an exception thrown in
// Awake is logged as an error and the component is still returned.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class MonoBehaviour : Object
    {
    }

    public class GameObject : Object
    {
        public GameObject(string name)
        {
            this.name = name;
        }

        public MonoBehaviour AddComponent(Type componentType)
        {
            var component = (MonoBehaviour)Activator.CreateInstance(componentType);
            try
            {
                componentType.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine($"[Error:Unity Log] {e.InnerException}");
            }
            return component;
        }
    }
}
