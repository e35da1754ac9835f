// Stand-in for the NGUI widget kit, which is not rebuilt here: the widget values that the menu
// scripts set, with no drawing. No language files ship, so labels keep the text the menus set.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UIButton : MonoBehaviour
{
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
}

public class UILocalize : MonoBehaviour
{
	public string key;
}

public static class Localization
{
	public static string language = "English";

	public static void LoadAndSelect (string value)
	{
		language = value;
	}
}
