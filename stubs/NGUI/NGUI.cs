// Stand-in for NGUI, the game's user interface library: widgets keep their values; nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = new Color(1, 1, 1, 1);

	// The placeholder font's glyphs are half as wide as high: x is half the characters of the longest line, y the lines.
	public Vector2 relativeSize
	{
		get
		{
			string[] lines = text.Split('\n');
			int longest = 0;
			foreach (string line in lines) longest = System.Math.Max(longest, line.Length);
			return new Vector2(longest * 0.5f, lines.Length);
		}
	}
}

public class UISprite : MonoBehaviour
{
	public Color color = new Color(1, 1, 1, 1);
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class UICheckbox : MonoBehaviour
{
	public bool isChecked;
}

public class UISlider : MonoBehaviour
{
	public float sliderValue;
}

public class UIPanel : MonoBehaviour { }

public class UIGrid : MonoBehaviour { }

public static class NGUITools
{
	// Sets the object and its children active or not.
	public static void SetActive(GameObject go, bool state) => go.SetActiveRecursively(state);
}
