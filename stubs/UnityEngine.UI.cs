// a plain stand-in for unity's text
namespace UnityEngine.UI;

public class Text : MonoBehaviour {
	public string text;
}
