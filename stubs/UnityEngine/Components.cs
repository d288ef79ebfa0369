// Stand-in for the Unity engine's rendering, UI and animation components: plain state, no rendering.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        /// <summary>
        /// Starts at a fixed 0.5625 here, while Unity works the aspect out from the screen or
        /// target size.
        /// </summary>
        public float aspect = 0.5625f;

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return new Vector3((position.x - 0.5f) * 2 * orthographicSize * aspect, (position.y - 0.5f) * 2 * orthographicSize, position.z);
        }
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public class CanvasRenderer : Component
    {
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }

    public struct AnimatorStateInfo
    {
        public int fullPathHash;
    }

    public class Animator : Behaviour
    {
        private class Layer
        {
            public AnimatorStateInfo current;
            public AnimatorStateInfo next;
            public float fadeLeft;
        }
        private List<Layer> mLayers = new List<Layer>();
        public int layerCount = 1;

        /// <summary>
        /// Uses string.GetHashCode, which .NET randomizes per process, so hashes change between
        /// runs, while Unity's hash of a name stays fixed.
        /// </summary>
        public static int StringToHash(string name)
        {
            return name.GetHashCode();
        }
        private Layer GetLayer(int layerIndex)
        {
            while (mLayers.Count <= layerIndex)
                mLayers.Add(new Layer());
            return mLayers[layerIndex];
        }
        public bool IsInTransition(int layerIndex)
        {
            return GetLayer(layerIndex).fadeLeft > 0;
        }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return GetLayer(layerIndex).current;
        }
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex)
        {
            return GetLayer(layerIndex).next;
        }
        public void Play(string stateName, int layer)
        {
            GetLayer(layer).current.fullPathHash = StringToHash(stateName);
            GetLayer(layer).fadeLeft = 0;
        }
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration, int layer)
        {
            GetLayer(layer).next.fullPathHash = StringToHash(stateName);
            GetLayer(layer).fadeLeft = fixedTransitionDuration;
        }
        void Update()
        {
            foreach (Layer layer in mLayers)
                if (layer.fadeLeft > 0 && (layer.fadeLeft -= Time.deltaTime) <= 0)
                    layer.current = layer.next;
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Color color = Color.white;

        public void SetNativeSize()
        {
            ((RectTransform)transform).sizeDelta = sprite.mSize;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }
}
