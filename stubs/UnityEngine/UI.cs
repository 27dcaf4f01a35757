// Stand-in for Unity's UI (UnityEngine.UI) and event system (UnityEngine.EventSystems): a label's
// text and colour, a button's interactable flag, and no input routing.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text { get; set; }
		public Color color { get; set; }
	}

	public class Button : Component
	{
		public bool interactable { get; set; } = true;
	}
}

namespace UnityEngine.EventSystems
{
	/// <summary>
	/// The scene's event system; the host calls the UI handlers itself.
	/// </summary>
	public class EventSystem : Component
	{
	}
}
