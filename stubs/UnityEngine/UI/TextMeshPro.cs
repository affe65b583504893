// Part of the Unity engine stand-in: TextMesh Pro UI text. It draws nothing; it holds the text the game sets.
using UnityEngine.UI;

namespace TMPro {
	public abstract class TMP_Text : MaskableGraphic {
		public string text = "";
	}

	public class TextMeshProUGUI : TMP_Text {
	}
}
