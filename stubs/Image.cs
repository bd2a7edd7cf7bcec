// A plain stand-in for the Unity engine.
namespace UnityEngine.UI;

public class Image : Behaviour {
	public Color color = new Color(1, 1, 1, 1);
}
