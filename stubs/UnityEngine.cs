// Plain stand-in for the Unity engine: only what AIPathSerializer calls.
namespace UnityEngine;
public interface ISerializationCallbackReceiver
{
    void OnBeforeSerialize();
    void OnAfterDeserialize();
}
public class Object
{
    private static readonly List<Object> scene = new();
    public Object() => scene.Add(this);
    public static T[] FindObjectsOfType<T>() => scene.OfType<T>().ToArray();
    public static implicit operator bool(Object o) => o != null;
}
public class GameObject : Object
{
    /// <summary>
    /// Unity runs the new component's Awake here; this stub only sets gameObject.
    /// </summary>
    public T AddComponent<T>() where T : MonoBehaviour, new() => new T { gameObject = this };
}
public class MonoBehaviour : Object
{
    public GameObject gameObject;
    public T GetComponent<T>() where T : MonoBehaviour => FindObjectsOfType<T>().FirstOrDefault(c => c.gameObject == gameObject);
}
