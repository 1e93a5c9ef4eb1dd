// Replaces the NGUI plug-in: UIInput, a text field that keeps what was typed into it.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	protected string mValue = "";

	public string value
	{
		get { return mValue; }
		set { mValue = value; }
	}
}
