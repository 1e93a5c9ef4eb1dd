// Replaces the NGUI plug-in: UIButtonMessage, which sends a method name to a target on click.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	// Hidden so that the engine stand-in fills no placeholder in: left unset it means this object.
	[HideInInspector]
	public GameObject target;
	public string functionName;
	public bool includeChildren = false;

	// Clicks arrive as the "OnClick" message, as NGUI's UICamera sends them.
	void OnClick()
	{
		if (!enabled || UIButton.IsDisabled(gameObject)) return;
		Send();
	}

	void Send()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		if (target == null) target = gameObject;

		if (includeChildren) SendToChildren(target.transform);
		else target.SendMessage(functionName, gameObject);
	}

	// Every active object under (and with) t, as NGUI's GetComponentsInChildren walk reaches them.
	void SendToChildren(Transform t)
	{
		if (!t.gameObject.activeInHierarchy) return;
		t.gameObject.SendMessage(functionName, gameObject);
		for (int i = 0; i < t.childCount; i++)
		{
			SendToChildren(t.GetChild(i));
		}
	}
}
