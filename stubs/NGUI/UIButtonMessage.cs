// Replaces the NGUI plug-in: UIButtonMessage, which sends a method name to a target on click.
using UnityEngine;

public class UIButtonMessage : MonoBehaviour
{
	// Hidden so that the engine stand-in fills no placeholder in: left unset it means this object.
	[HideInInspector]
	public GameObject target;
	public string functionName;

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

		target.SendMessage(functionName, gameObject);
	}
}
