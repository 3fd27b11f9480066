// Plays the engine's part.
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// Builds an overlay and a raycaster holding it plus one object per command-line argument, each
// with an Image and an Element, then sends pointer-down and begin-drag to the overlay, whose
// raycast result names both.
var overlay = new GameObject("Overlay") { new Image(), new Button { onClick = () => Debug.Log("Overlay clicked") }, new ThroughImage() };
var canvas = new BaseRaycaster { overlay };
foreach (var name in args) canvas.Add(new GameObject(name) { new Image(), new Element() });
var pointer = new PointerEventData { pointerCurrentRaycast = new RaycastResult { gameObject = overlay, module = canvas } };
ExecuteEvents.Execute(overlay, pointer, ExecuteEvents.pointerDownHandler);
ExecuteEvents.Execute(overlay, pointer, ExecuteEvents.beginDragHandler);

class Element : MonoBehaviour, IPointerDownHandler
{
    public void OnPointerDown(PointerEventData eventData) => Debug.Log(gameObject + " pressed");
}
