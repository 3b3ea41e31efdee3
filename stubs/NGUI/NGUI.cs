// Stand-in for the NGUI toolkit: UILabel keeps the text that the scripts set, and NGUITools.SetActive
// sets an object's active state. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state) { go.SetActive(state); }
}
