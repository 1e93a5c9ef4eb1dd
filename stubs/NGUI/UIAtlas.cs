// Replaces the NGUI plug-in: UIAtlas, a material and the list of sprites cut from its texture.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	/// <summary>
	/// Legacy sprite description. NGUI keeps it non-public; src builds them, so here it is public.
	/// </summary>
	public class Sprite
	{
		public string name;
		public Rect outer;
		public Rect inner;
		public float paddingLeft;
		public float paddingRight;
		public float paddingTop;
		public float paddingBottom;
	}

	protected Material material;
	protected List<UISpriteData> mSprites = new List<UISpriteData>();

	public Material spriteMaterial
	{
		get { return material; }
		set { material = value; }
	}

	public List<UISpriteData> spriteList
	{
		get { return mSprites; }
		set { mSprites = value; }
	}
}
