// Stand-in for Unity's UI and EventSystems. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Text : Graphic
    {
        public string text;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1;

        /// <summary>Gives the RectTransform the sprite's size.</summary>
        public void SetNativeSize() => rectTransform.sizeDelta = sprite?.size ?? rectTransform.sizeDelta;
    }

    public class Toggle : MonoBehaviour
    {
        public bool isOn = true;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}
