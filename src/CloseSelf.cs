using UnityEngine;

/// <summary>
/// Destroys its GameObject about five seconds after it starts counting.
/// </summary>
public class CloseSelf : MonoBehaviour {
	float cnt = 0;
	int startTime = 5;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(startTime > 0)
		{
			cnt += Time.deltaTime;
			if(cnt >= 1)
			{
				// Subtracting 1 rather than zeroing keeps leftover time, so a long frame does not
				// lengthen the countdown.
				cnt -= 1;
				startTime --;
			}
			if(startTime == 0)
			{
				CloseMSelf();
			}
		}
	}
	//关闭自己
	public void CloseMSelf()
	{
		Destroy(gameObject);
	}
}
