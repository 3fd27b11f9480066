// Stand-in for the Unity engine: only what ThroughImage and Example.cs use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Transform { public Transform parent; }

    public class MonoBehaviour
    {
        public GameObject gameObject;
        /// <summary>
        /// Throws when no component matches, unlike Unity, which gives null.
        /// </summary>
        public T GetComponent<T>() => gameObject.OfType<T>().First();
    }

    public class GameObject : List<MonoBehaviour>
    {
        public Transform transform = new Transform();
        string name;
        public GameObject(string name) => this.name = name;
        public override string ToString() => name;

        public new void Add(MonoBehaviour component)
        {
            base.Add(component);
            component.gameObject = this;
            // Only a non-public Awake declared on the component's own type is found; Unity also
            // calls a public one.
            component.GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
}

namespace UnityEngine.Events { }

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour { public bool raycastTarget = true; }
    public class Button : MonoBehaviour { public Action onClick; }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public class PointerEventData { public RaycastResult pointerCurrentRaycast; }
    public struct RaycastResult { public GameObject gameObject; public BaseRaycaster module; }

    public class BaseRaycaster : List<GameObject>
    {
        /// <summary>
        /// Ignores eventData and pointer position, unlike Unity's raycasters.
        /// </summary>
        public void Raycast(PointerEventData eventData, List<RaycastResult> results) => results.AddRange(this
            .Where(o => o.OfType<UI.Image>().Any(i => i.raycastTarget)).Select(o => new RaycastResult { gameObject = o }));
    }

    public static class ExecuteEvents
    {
        public static Action<IPointerDownHandler, PointerEventData> pointerDownHandler = (h, e) => h.OnPointerDown(e);
        public static Action<IBeginDragHandler, PointerEventData> beginDragHandler = (h, e) => h.OnBeginDrag(e);
        public static void Execute<T>(GameObject target, PointerEventData eventData, Action<T, PointerEventData> functor) =>
            target.OfType<T>().ToList().ForEach(handler => functor(handler, eventData));
    }
}
