using System.Linq;
using System.Reflection;
using UnityEngine;

// Builds scene objects as a Unity scene would link them: a component on its own object, with every public
// engine reference the scene leaves unset filled with a new object of that type.
public static class Scene
{
    public static T Add<T>(string name) where T : Component, new()
    {
        T component = new GameObject(name).AddComponent<T>();
        Fill(component);
        return component;
    }

    public static void Fill(Component component)
    {
        foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.GetValue(component) is Object value && value != null) continue;
            System.Type type = field.FieldType;
            if (type == typeof(GameObject)) field.SetValue(component, new GameObject(field.Name));
            else if (type == typeof(Transform)) field.SetValue(component, new GameObject(field.Name).transform);
            else if (typeof(Component).IsAssignableFrom(type) && type.Namespace != null && type.Namespace.StartsWith("UnityEngine"))
                field.SetValue(component, new GameObject(field.Name).AddComponent(field.FieldType));
        }
    }
}
