// Stand-in for the Unity engine's UI (UnityEngine.UI, UnityEngine.EventSystems): the fields that
// the game's scripts read and write, and the layout call that SceneHost makes each frame.
namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour
	{
	}
}

namespace UnityEngine.UI
{
	using UnityEngine.EventSystems;

	public class Text : UIBehaviour
	{
		public string text = "";
		public int fontSize = 14;
	}

	public class Image : UIBehaviour
	{
		public Sprite sprite;
	}

	public class Slider : UIBehaviour
	{
		public float value;
	}

	public class LayoutGroup : UIBehaviour
	{
		public RectOffset padding = new RectOffset();

		public RectTransform rectTransform
		{
			get { return (RectTransform)transform; }
		}

		public virtual void CalculateLayoutInputHorizontal()
		{
		}
	}

	public class GridLayoutGroup : LayoutGroup
	{
		public Vector2 cellSize;
		public Vector2 spacing;
	}
}
