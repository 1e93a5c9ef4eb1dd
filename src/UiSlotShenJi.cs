using UnityEngine;

public class UiSlotShenJi : MonoBehaviour 
{
	public UILabel sj_name;
	public UILabel sj_effect;
	public UILabel sj_time;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// 设置神机信息
	/// </summary>
	/// <param name="mInfo">神机信息 -- 神机id + | + 日期</param>
	public void SetInfo(string mInfo)
	{
		// mInfo is "id|date", and the date must be parseable by DateTime.Parse.
		string[] t1 = mInfo.Split('|');
		int sjId = int.Parse(t1[0]);
		ShenjiData mShenji = GameMain.GetInstance().GetShenjiInfo(sjId);

		System.DateTime mTime = System.DateTime.Parse(t1[1]);
		// The expiry shown is the start date with m_ShenjiTime added to the year. The year is
		// built as an int, so no DateTime is created for the new date.
		int year = mTime.Year + mShenji.m_ShenjiTime;
		int mon = mTime.Month;
		int day = mTime.Day;

		sj_name.text = mShenji.m_ShenjiName;
		sj_effect.text = mShenji.m_ShenjiInfo;
		sj_time.text = "有效时间 ：" + year + "-" + mon + "-" + day;
	}
}
