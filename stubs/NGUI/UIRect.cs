// Replaces the NGUI plug-in: UIRect, the abstract base of NGUI's widgets.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	/// <summary>
	/// Transparency of this rectangle, 0 to 1.
	/// </summary>
	public abstract float alpha { get; set; }
}
