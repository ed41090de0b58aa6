using UnityEngine;

/// <summary>
/// You can attach this script as a child of the object whose position you want to display the unit HUD.
/// </summary>

[AddComponentMenu("NGUI/Examples/Add Unit HUD")]
public class AddUnitHUD : MonoBehaviour
{
		public GameObject prefab;

		void Start ()
		{
				if (prefab != null) {
						UICamera cam = UICamera.FindCameraForLayer(prefab.layer);

						if (cam != null) {
								GameObject go = cam.gameObject;
								UIAnchor anchor = go.GetComponent<UIAnchor>();
								// Parents the HUD under the camera's anchor when there is one, so
								// it follows that anchoring.
								if (anchor != null) go = anchor.gameObject;
								
								GameObject unit = Instantiate(prefab) as GameObject;
								Transform t = unit.transform;
								t.parent = go.transform;
								t.localPosition = Vector3.zero;
								t.localRotation = Quaternion.identity;
								t.localScale = Vector3.one;
								UnitHUD ctrl = unit.GetComponent<UnitHUD>();
								// The HUD tracks this object's transform.
								if (ctrl != null) ctrl.target = transform;
						} else {
								Debug.LogWarning("No camera found for layer " + LayerMask.LayerToName(prefab.layer), gameObject);
						}
				}
				// Removes only this component, and runs once whether or not a prefab was set.
				Destroy(this);
		}
}
