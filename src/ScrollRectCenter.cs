/*
 * Finds, on every Update, the content child whose x lies nearest the centre, and calls OnExit on
 * the old item before OnEnter on the new one.
 */
using UnityEngine;

public class ScrollRectCenter : MonoBehaviour
{
    public abstract class ScrollRectCenterItem : MonoBehaviour
    {
        public abstract void OnEnter();
        public abstract void OnExit();
    }

    public RectTransform content;
    private ScrollRectCenterItem mCenterItem;

    void Update()
    {
        // The item whose x, with the content's scroll, lies nearest the centre.
        ScrollRectCenterItem nearest = null;
        float nearestDistance = float.MaxValue;
        for (int i = 0; i < content.childCount; ++i)
        {
            RectTransform child = (RectTransform)content.GetChild(i);
            ScrollRectCenterItem item = child.GetComponent<ScrollRectCenterItem>();
            // For example, with the content at -250, a child at 300 is 50 away and a child at 0 is
            // 250 away.
            float distance = Mathf.Abs(content.anchoredPosition.x + child.anchoredPosition.x);
            if (item != null && distance < nearestDistance)
            {
                nearest = item;
                nearestDistance = distance;
            }
        }
        if (nearest != mCenterItem)
        {
            if (mCenterItem)
                mCenterItem.OnExit();
            mCenterItem = nearest;
            if (nearest != null)
                nearest.OnEnter();
        }
    }
}
