/*
 * A tip that shows a name and text for one id and destroys itself after about two seconds: each
 * full second in cnt takes one from showTime, and at zero the object is removed.
 */
using UnityEngine;

public class UITipShenJi : MonoBehaviour {
	
	public UILabel sj_name;
	public UILabel txt;
	float cnt = 0f;
	int showTime = 2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		cnt += Time.deltaTime;
		if(cnt >= 1)
		{
			showTime--;
			cnt -= 1;
		}
		if(showTime <= 0)
		{
			cnt = 0f;
			showTime = 2;
			Destroy(this.gameObject);			
		}
	}
	
	public void SetInfo(int id)
	{
        ShenjiData m_data = GameMain.GetInstance().GetShenjiInfo(id);
		sj_name.text = m_data.m_ShenjiName;
		txt.text = m_data.m_ShenjiInfo;
	}
}
