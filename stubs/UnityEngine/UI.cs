// Stand-in for Unity's UI package: a text and an image, shown by no renderer.
namespace UnityEngine.UI {

	public class Text : Component {

		public string text = "";
	}

	public class Image : Component {
	}
}
