// Replaces the NGUI plug-in: UISprite, a widget that shows one sprite of an atlas.
using UnityEngine;

public class UISprite : UIWidget
{
	// Plain fields behind the properties: src uses a UISprite made with new as a holder of both.
	protected UIAtlas mAtlas;
	protected string mSpriteName;

	public UIAtlas atlas
	{
		get { return mAtlas; }
		set { mAtlas = value; }
	}

	public string spriteName
	{
		get { return mSpriteName; }
		set { mSpriteName = value; }
	}
}
