// Part of the Unity engine stand-in: UI layout and effect components. Nothing is laid out or drawn;
// they hold what the game sets.
using UnityEngine.EventSystems;

namespace UnityEngine.UI {
	public class ScrollRect : UIBehaviour {
		public bool horizontal = true;
		public bool vertical = true;
	}

	public class ContentSizeFitter : UIBehaviour {
	}

	public abstract class LayoutGroup : UIBehaviour {
		public virtual void CalculateLayoutInputHorizontal() {
		}
	}

	public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup {
	}

	public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup {
	}

	public class LayoutElement : UIBehaviour {
		// -1 means not set.
		public float preferredWidth = -1;
	}

	public abstract class BaseMeshEffect : UIBehaviour {
	}

	public class Shadow : BaseMeshEffect {
		public Color effectColor = new Color(0, 0, 0, 0.5f);
	}

	public class Outline : Shadow {
	}
}
