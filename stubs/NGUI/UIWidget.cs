// Replaces the NGUI plug-in: UIWidget, a rectangle with a size and a tint.
using UnityEngine;

public class UIWidget : UIRect
{
	// Field initializers must not touch gameObject: src creates a UISprite with new.
	protected Color mColor = Color.white;
	protected int mWidth = 100;
	protected int mHeight = 100;

	public Color color
	{
		get { return mColor; }
		set { mColor = value; }
	}

	public override float alpha
	{
		get { return mColor.a; }
		set { mColor.a = value; }
	}

	public int width
	{
		get { return mWidth; }
		set { mWidth = value; }
	}

	public int height
	{
		get { return mHeight; }
		set { mHeight = value; }
	}
}
