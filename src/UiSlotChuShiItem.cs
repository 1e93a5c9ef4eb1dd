/*
 * Renders one envoy mission record from a '|' separated string. Field 0 picks the envoy title,
 * field 1 looks up the minister's name, field 2 picks the report text and result colour (fields 3
 * and 4 fill that text), field 5 builds the reward line and field 6 gives a relative time. The
 * reward label copies the result colour, so the result branch has to run before it.
 */
using UnityEngine;
using System;

public class UiSlotChuShiItem : MonoBehaviour {

	public UILabel xuhao;
	public UILabel sj_name;
	public UILabel sj_time;
	public UILabel sj_info;
	public UILabel sj_result;
	public UILabel sj_award;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void SetInfo(int index,string mInfo)//"出使类型|将prizeId|启示结果|国家|使节成长|奖励|出使时间";
	{
		xuhao.text = ""+index;
		string[] temps = mInfo.Split('|');
		int type = int.Parse(temps[0]);
		// A type outside 1 to 4 leaves the title empty.
		string js = string.Empty;
		if(type == 1)
		{
			js = "商业使节";
		}
		else if(type == 2)
		{
			js = "农业使节";
		}
		else if(type == 3)
		{
			js = "政治使节";
		}
		else if(type == 4)
		{
			js = "军事使节";
		}
		DaChen mDaChen = GameData.GetInstance().GetDaChenInfo(false,int.Parse(temps[1]));
		sj_name.text = ""+js +":  "+mDaChen.name;
		
		int result = int.Parse(temps[2]);
		// Results 1 and 4 show a win in green, 2 a loss in red, 3 a draw in gold; any other value
		// leaves these labels as they were.
		if(result == 1)
		{
			sj_info.text = "禀皇上，微臣出使至[c8a700]"+temps[3]+"[-]的国家，凭借三寸不烂之舌将其说得哑口无言。";
			sj_result.text = "胜利";
			sj_result.color = Color.green;
		}
		if(result == 2)
		{
			sj_info.text = "禀皇上，微臣出使至[c8a700]"+temps[3]+"[-]的国家，怪臣术业未精有辱圣恩，请皇上降罪。";
			sj_result.text = "失败";
			sj_result.color = Color.red;
		}
		if(result == 3)
		{
			sj_info.text = "禀皇上，微臣出使至[c8a700]"+temps[3]+"[-]的国家，其君主话费"+temps[4]+"银两大摆酒席宽带臣下以示其好。";
			sj_result.text = "和局";
			sj_result.color = new Color32(200,167,0,255);
		}
		if(result == 4)
		{
			sj_info.text = "禀皇上，微臣出游海外，学成归来，时刻准备为皇上效力。";
			sj_result.text = "胜利";
			sj_result.color = Color.green;
		}
		
		// Field 5 holds three comma numbers (growth points, popularity, resource points), and each
		// part is left out when it is zero. E.g. '5,0,2' with type 1 gives the commerce growth
		// text +5, followed by resource +2.
		string[] chengze = temps[5].Split(',');
		string result1 = string.Empty;
		int add = int.Parse(chengze[0]);
		int replusion = int.Parse(chengze[1]);
		int costRMB = int.Parse(chengze[2]);
		if(add != 0)
		{
			if(type == 1)
			{
				js = "商业成长点 ";
			}
			else if(type == 2)
			{
				js = "农业成长点 ";
			}
			else if(type == 3)
			{
				js = "政治成长点 ";
			}
			else if(type == 4)
			{
				js = "军事成长点 ";
			}
			result1 = js + " +" + add;
		}
		if(replusion != 0)
		{
			result1 = result1 +"   人气 +"+replusion;
		}
		if(costRMB != 0)
		{
			result1 = result1 +"   资源点 +"+costRMB;
		}
		sj_award.text = result1;
		sj_award.color = sj_result.color;
		
		DateTime times = DateTime.Parse(temps[6]);
		// A different month shows whole months back; otherwise days back, e.g. a record from the
		// 3rd viewed on the 10th shows 7 days.
		if(times.Month != DateTime.Now.Month)
		{
			sj_time.text = ""+ (DateTime.Now.Month - times.Month) +"月前";
		}
		else 
		{
			sj_time.text = ""+(DateTime.Now.Day - times.Day)+"天前";
		}
	}
}
