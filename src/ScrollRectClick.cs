/*
 * Passes a pointer click on to the onClick action, and does nothing when none is set.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ScrollRectClick : MonoBehaviour, IPointerClickHandler
{
    public System.Action onClick;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null)
        {
            onClick();
        }
    }
}
