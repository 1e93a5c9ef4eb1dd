// Replaces the NGUI plug-in: UILabel, a widget that shows a text.
using UnityEngine;

public class UILabel : UIWidget
{
	protected string mText = "";

	public string text
	{
		get { return mText; }
		set { mText = value; }
	}
}
