/*
 * Lets pointer-down and begin-drag events pass through this image to the UI beneath it. Each
 * handler turns off the image's raycast target and reruns the raycaster that produced the current
 * hit, so the image drops out of the results. It then sends the same event to every remaining hit
 * and turns the target back on. Pointer-down also fires the attached button's click first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ThroughImage : MonoBehaviour, IPointerDownHandler, IBeginDragHandler
{
    Image _image;
    Button _button;
    /// <summary>
    /// A scratch buffer shared by all instances, cleared before each raycast.
    /// </summary>
    private static List<RaycastResult> raycasts = new List<RaycastResult>();

    void Awake()
    {
        _image = GetComponent<Image>();
        _button = GetComponent<Button>();
    }

    void IBeginDragHandler.OnBeginDrag(PointerEventData eventData)
    {
        // This has to happen before the raycast so the image is left out of the results; it is
        // switched back on once forwarding ends.
        _image.raycastTarget = false;
        raycasts.Clear();
        eventData.pointerCurrentRaycast.module.Raycast(eventData, raycasts);

        Debug.Log("pointerCurrentRaycast OnPointerDown " + raycasts.Count);
        for (int i = 0; i < raycasts.Count; i++)
        {
            // Every hit gets the event, not only the topmost one.
            ExecuteEvents.Execute(raycasts[i].gameObject, eventData, ExecuteEvents.beginDragHandler);
            Debug.Log("OnPointerDown " + raycasts[i].gameObject + " " + raycasts[i].gameObject.transform.parent);
        }
        _image.raycastTarget = true;
    }

    void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
    {
        // The click fires on press rather than on release, using the Button fetched in Awake.
        _button.onClick.Invoke();


        _image.raycastTarget = false;
        raycasts.Clear();

        eventData.pointerCurrentRaycast.module.Raycast(eventData, raycasts);

        for (int i = 0; i < raycasts.Count; i++)
        {
            ExecuteEvents.Execute(raycasts[i].gameObject, eventData, ExecuteEvents.pointerDownHandler);
        }
        _image.raycastTarget = true;
    }
}
