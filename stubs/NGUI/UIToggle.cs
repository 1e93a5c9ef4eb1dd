// Replaces the NGUI plug-in: UIToggle, a check box that flips on click.
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	protected bool mIsActive;

	public bool value
	{
		get { return mIsActive; }
		set { mIsActive = value; }
	}

	// Clicks arrive as the "OnClick" message, as NGUI's UICamera sends them.
	void OnClick()
	{
		if (enabled) value = !value;
	}
}
