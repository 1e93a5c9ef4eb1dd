// Replaces the NGUI plug-in: UIProgressBar, a 0..1 value and the widget that shows it.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	protected UIWidget mFG;
	protected float mValue = 1f;

	/// <summary>
	/// The bar's value, kept within 0..1.
	/// </summary>
	public float value
	{
		get { return mValue; }
		set { mValue = Mathf.Clamp01(value); }
	}

	/// <summary>
	/// The widget that shows the filled part. Unset, it is the first widget among the children,
	/// or a new blank sprite child named "Foreground".
	/// </summary>
	public UIWidget foregroundWidget
	{
		get
		{
			if (mFG == null)
			{
				for (int i = 0; i < transform.childCount && mFG == null; i++)
				{
					foreach (UIWidget w in transform.GetChild(i).gameObject.GetComponents<UIWidget>())
					{
						mFG = w;
						break;
					}
				}
				if (mFG == null)
				{
					GameObject go = new GameObject("Foreground");
					go.transform.parent = transform;
					mFG = go.AddComponent<UISprite>();
				}
			}
			return mFG;
		}
		set { mFG = value; }
	}
}
