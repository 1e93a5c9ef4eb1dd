// Replaces the NGUI plug-in: UISpriteData, where one sprite sits in an atlas texture (pixels).

public class UISpriteData
{
	public string name = "Sprite";
	public int x;
	public int y;
	public int width;
	public int height;
	public int borderLeft;
	public int borderRight;
	public int borderTop;
	public int borderBottom;
	public int paddingLeft;
	public int paddingRight;
	public int paddingTop;
	public int paddingBottom;
}
