// Stand-in for Unity's UI and EventSystems: the components the scripts set and the pointer handler
// interfaces. Delivering pointer events is the host's part.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Color color = new Color(1, 1, 1);
	}

	public class RectMask2D : Behaviour { }
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }
	public interface IEventSystemHandler { }
	public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
	public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
}
