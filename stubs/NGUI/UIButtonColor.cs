// Replaces the NGUI plug-in: UIButtonColor, the base of UIButton that knows the object it restyles.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	// Not a public field: left unset it means the button's own object, as NGUI's UIButtonColor
	// makes it on start.
	protected GameObject mTweenTarget;

	/// <summary>
	/// The object whose look the button changes; the button's own object when none was set.
	/// </summary>
	public GameObject tweenTarget
	{
		get
		{
			if (mTweenTarget == null) mTweenTarget = gameObject;
			return mTweenTarget;
		}
		set { mTweenTarget = value; }
	}
}
