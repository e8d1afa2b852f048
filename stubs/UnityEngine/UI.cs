// Stand-in for Unity's UI and event system (not the engine): the widgets keep their values; the
// host delivers pointer clicks.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Button : MonoBehaviour
    {
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }

    public class Image : MonoBehaviour
    {
        public float fillAmount = 1;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public class EventTrigger : MonoBehaviour
    {
        public virtual void OnPointerClick(PointerEventData eventData)
        {
        }
    }
}
