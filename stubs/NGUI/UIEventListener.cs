// Replaces the NGUI plug-in: UIEventListener, a click handler set from code on any object.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	// Clicks arrive as the "OnClick" message, as NGUI's UICamera sends them.
	void OnClick()
	{
		if (UIButton.IsDisabled(gameObject)) return;
		if (onClick != null) onClick(gameObject);
	}

	/// <summary>
	/// The listener of that object, added when it has none.
	/// </summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}
