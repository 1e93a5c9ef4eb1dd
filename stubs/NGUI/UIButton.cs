// Replaces the NGUI plug-in: UIButton, a button's sprites and its enabled state.
using UnityEngine;

public class UIButton : UIButtonColor
{
	/// <summary>
	/// Sprite shown while the button is pressed.
	/// </summary>
	public string pressedSprite;

	protected string mNormalSprite;
	protected bool mIsEnabled = true;

	/// <summary>
	/// Sprite shown normally. Unset, it is the tween target's sprite; setting it also shows it there.
	/// </summary>
	public string normalSprite
	{
		get
		{
			if (mNormalSprite == null)
			{
				UISprite sprite = TargetSprite();
				if (sprite != null) mNormalSprite = sprite.spriteName;
			}
			return mNormalSprite;
		}
		set
		{
			mNormalSprite = value;
			UISprite sprite = TargetSprite();
			if (sprite != null) sprite.spriteName = value;
		}
	}

	/// <summary>
	/// When false, clicks on this object are ignored (UIEventListener and UIButtonMessage check it).
	/// </summary>
	public bool isEnabled
	{
		get { return mIsEnabled; }
		set { mIsEnabled = value; }
	}

	UISprite TargetSprite()
	{
		GameObject go = tweenTarget;
		return go != null ? go.GetComponent<UISprite>() : null;
	}

	/// <summary>
	/// True when a UIButton on this object is disabled, so a click on it must do nothing.
	/// </summary>
	internal static bool IsDisabled(GameObject go)
	{
		foreach (UIButton button in go.GetComponents<UIButton>())
		{
			if (!button.isEnabled) return true;
		}
		return false;
	}
}
