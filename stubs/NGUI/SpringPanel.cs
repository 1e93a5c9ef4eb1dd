// Replaces the NGUI plug-in: SpringPanel, which springs its object's local position to a target.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public Vector3 target = Vector3.zero;
	public float strength = 10f;

	void Update()
	{
		// Exponential approach: the share of the distance covered this frame grows with strength.
		float t = 1f - (float)System.Math.Exp(-strength * Time.deltaTime);
		Vector3 after = Vector3.Lerp(transform.localPosition, target, t);

		if (Vector3.Distance(after, target) < 0.01f)
		{
			after = target;
			enabled = false;
		}
		transform.localPosition = after;
	}

	/// <summary>
	/// Springs the object to pos, adding the component if the object has none.
	/// </summary>
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}
}
