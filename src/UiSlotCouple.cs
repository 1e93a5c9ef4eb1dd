/*
 * Shows one marriage slot for a prince from the player's list. An unmarried prince is shown alone,
 * with a placeholder partner icon and a proposal button. A married prince is shown as a pair with
 * the bonus, the date and the in-law's name. While a proposal is pending, SetInfo loads a
 * countdown in seconds; Update ticks it and prints hours:minutes:seconds. At zero it hides the
 * countdown and requests prince data from the server. ShowEndTip opens a confirmation box whose
 * callback closes the box and asks the server to end the proposal for myHZid.
 */
using UnityEngine;

public class UiSlotCouple : MonoBehaviour {

public UISprite my_icon;
public UILabel my_name;
public UISprite my_status;
public UILabel my_totalAbility;

public UISprite other_icon;
public UILabel other_name;
public UISprite other_status;
public UILabel other_totalAbility;

public UILabel jiacheng;
public UILabel marry_time;
public UILabel qinjia;
public UIAtlas hzHead;
public UIAtlas ximao;

public GameObject btn_lianyin;
public GameObject btn_zongzhi;
public UILabel daojishi;
public GameObject lab_djs;
public GameObject lab_bh;
public UILabel playerBh;
	[HideInInspector]
	public int myHZid;
	[HideInInspector]
	public int otherID;
	/// <summary>
	/// Remaining seconds of a pending proposal; Update only counts down while this is positive.
	/// </summary>
	int d_time;
	/// <summary>
	/// Fraction of a second accumulated from frame deltas.
	/// </summary>
	float cont;
	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		if(d_time>0)
		{
			cont+=Time.deltaTime;
			if(cont >= 1)
			{
				// Subtracting one instead of zeroing carries the leftover fraction into the next
				// second.
				cont--;
				d_time--;
			}
			if(d_time == 0)
			{
				cont = 0;
				lab_djs.SetActive(false);
				daojishi.gameObject.SetActive(false);
				ToServer.GetInstance().AskHuangziData(2,true);
			}
			else
			{
				string d,m,h;
				string dots = string.Empty,dots1 = string.Empty;
				// E.g. 3725 seconds gives 1, then a = 125, so 2 minutes and 5 seconds, printed as
				// 01:02:05.
				int day = d_time/(3600);//小时数
				
				int a = d_time - day *3600;
				int sec = a % 60;
				int min = a / 60;
				// Each part is padded to two digits; 100 or more hours print in full.
				if(day<10)
				{
					d = "0";
				}
				else{
					d = string.Empty;
				}
				
				if(min<10)
				{
					m = ":0";
				}
				else
				{
					m = ":";
				}	
				if(sec<10)
				{
					h = ":0";
				}
				else
				{
					h = ":";
				}				
				string temp = d + day +m+min+h+sec;
				daojishi.text = temp;
			}
		}
	}
	public void SetInfo(bool isMarry, int hzID)
	{
		HuangZi hz = null;
		// Linear search by id; an unknown id leaves hz null, and SetInfo then changes nothing.
		for(int i = 0;i<GameMain.GetInstance().Me.m_huangziList.Count;i++)
		{
			if(hzID == GameMain.GetInstance().Me.m_huangziList[i].id)
			{
				hz = GameMain.GetInstance().Me.m_huangziList[i];
				break;
			}
		}
		if(hz != null)
		{
			
			if(!isMarry)//没有成亲   显示默认头像 
			{
				myHZid = hz.id;
				otherID = 0;
				my_icon.atlas = hzHead;
				my_icon.spriteName = hz.sex.ToString()+"_"+hz.head_id.ToString();
				my_name.text = hz.name;
				my_status.spriteName = ""+hz.juewei;
				my_totalAbility.text = "综合能力：" + hz.GetHuangZiAbility().ToString();
				
				// Sex 1 gets the 'nv' placeholder for the partner, any other value gets 'nan'.
				if(hz.sex == 1)
				{
					other_icon.atlas = ximao;
					other_icon.spriteName = "nv";
				}
				else
				{
					other_icon.atlas = ximao;
					other_icon.spriteName = "nan";
				}
				btn_zongzhi.SetActive(false);
				lab_djs.SetActive(false);
				daojishi.gameObject.SetActive(false);
				lab_bh.SetActive(false);
				playerBh.gameObject.SetActive(false);
				btn_lianyin.SetActive(true);
				print(hzID);
				// GetTqInfo gives a comma list or an empty string. Field 2 is the remaining
				// seconds; when it is non-zero, the proposal button is swapped for the end button
				// and the countdown starts. Field 1 is shown in playerBh when non-zero.
				string rs = UILFD_WeiHunPanel.Instance.GetTqInfo(hzID);
				if(!string.Empty.Equals(rs))
				{
					string[] temp = rs.Split(',');
					if(int.Parse(temp[2]) != 0)
					{
						btn_lianyin.SetActive(false);
						
						btn_zongzhi.SetActive(true);
						lab_djs.SetActive(true);
						daojishi.gameObject.SetActive(true);
						d_time = int.Parse(temp[2]);
						if(int.Parse(temp[1]) != 0)
						{
							lab_bh.SetActive(true);
							playerBh.gameObject.SetActive(true);
							playerBh.text = temp[1];
						}
					}
				}
				other_name.text = string.Empty;
				other_status.gameObject.SetActive(false);
				other_totalAbility.text = string.Empty;
				jiacheng.gameObject.SetActive(false);
				qinjia.gameObject.SetActive(false);
				marry_time.gameObject.SetActive(false);
			}
			else
			{
				HZMarryInfo mInfo = null;
				
				// The married branch expects a record with this prince's id; mInfo is used without
				// a null check.
				for(int i=0;i < GameMain.GetInstance().Me.m_hzMarryInfoList.Count;i++)
				{
					if(hz.id == GameMain.GetInstance().Me.m_hzMarryInfoList[i].hzid)
					{
						mInfo = GameMain.GetInstance().Me.m_hzMarryInfoList[i];
						break;
					}
				}
				
				my_icon.atlas = hzHead;
				my_icon.spriteName = hz.sex.ToString()+"_"+hz.head_id;
				my_name.text = hz.name;
				my_status.spriteName = ""+hz.juewei;
				my_totalAbility.text = "综合能力：" + hz.GetHuangZiAbility().ToString();
				
				other_icon.atlas = hzHead;
				other_icon.spriteName = mInfo.temp.sex.ToString()+"_"+mInfo.temp.head_id.ToString();
				other_name.text = mInfo.temp.name;
				other_status.spriteName = ""+mInfo.temp.juewei;
				other_totalAbility.text = "综合能力：" + mInfo.temp.GetHuangZiAbility().ToString();
				
				// The bonus shown is the partner's ability total.
				jiacheng.text = "和亲加成："+mInfo.temp.GetHuangZiAbility().ToString();
				marry_time.text = mInfo.marryTime;
				qinjia.text = "亲家：" + mInfo.fatherName;
				
				myHZid = mInfo.hzid;
				otherID = mInfo.temp.id;
				btn_lianyin.SetActive(false);
			}			
		}
	}
	
	void AskEndTq(GameObject btn)
	{
		// Removes the open confirmation box before sending the request.
		DestroyObject(FindObjectOfType<UIMsgTipBox>().gameObject);
		ToServer.GetInstance().AskEndTiQin(myHZid);
	}
	public void ShowEndTip()
	{
		UIManager.Instance.ActiveMsgBox();
		FindObjectOfType<UIMsgTipBox>().SetDriectInfo("确定要终止招亲吗？\n\n(提前终止需收取20%的手续费)",AskEndTq);
	}
}
