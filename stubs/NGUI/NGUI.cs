// Replacement for the NGUI UI library: the widgets the scripts use (UILabel, UISprite), the grid that lays
// out the stage panels, UICamera's lookup by layer, UIAnchor and the UnitHUD that follows a target.
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = new Color(1, 1, 1, 1);
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
	public Color color = new Color(1, 1, 1, 1);
}

/// <summary>Once enabled, lays its children out in rows of maxPerLine (0: one row), in name order.</summary>
public class UIGrid : MonoBehaviour
{
	public int maxPerLine;
	public float cellWidth = 200;
	public float cellHeight = 200;

	void Start()
	{
		int i = 0;
		foreach (Transform child in transform.children.OrderBy(c => c.name, System.StringComparer.Ordinal))
		{
			int x = maxPerLine > 0 ? i % maxPerLine : i, y = maxPerLine > 0 ? i / maxPerLine : 0;
			child.localPosition = new Vector3(x * cellWidth, -y * cellHeight, 0);
			i++;
		}
	}
}

public class UICamera : MonoBehaviour
{
	/// <summary>The active UICamera on that layer, or null.</summary>
	public static UICamera FindCameraForLayer(int layer) => Engine.scene
		.Where(o => o.activeInHierarchy && o.layer == layer)
		.Select(o => o.GetComponent<UICamera>()).FirstOrDefault(c => c != null && c.enabled);
}

public class UIAnchor : MonoBehaviour { }

public class UnitHUD : MonoBehaviour
{
	public Transform target;
}
