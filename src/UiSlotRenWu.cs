/*
 * Fills one task row in three variants: a plain task, a task tied to a FeiZi, or a task tied to a
 * DaChen. Each variant draws the icon and name, the progress text, the reward slots and one of
 * three buttons. Every SetInfo variant reads the task from GameData, hides all reward slots, shows
 * item rewards at their list positions and then the fixed rewards after them. It also records
 * taskID, objID, zzvalue and the private type so Start can redraw the same variant. AskQianWang
 * opens another panel by task type, and AskGetTaskAward asks the server for the reward once
 * jdvalue reaches zzvalue.
 */
using UnityEngine;

public class UiSlotRenWu : MonoBehaviour 
{
	public UISprite rw_icon;
	public UILabel rw_name;
	public UILabel rw_require;
	public UILabel rw_requieValue;
	public UISprite[] rw_reward;
	public GameObject btn_lingqu;
	public GameObject btn_finish;
	public GameObject btn_qw;
	
	[HideInInspector]
	public int taskID;
	[HideInInspector]
	public int objID;
	[HideInInspector]
	public int jdvalue;
	/// <summary>
	/// Target count parsed from the task's value; AskGetTaskAward compares jdvalue against it.
	/// </summary>
	[HideInInspector]
	public int zzvalue;
	/// <summary>
	/// Which SetInfo variant last ran (1, 2 or 3); it starts at 0 and only the SetInfo methods set
	/// it, so Start redraws only if one of them ran before Start.
	/// </summary>
	private int type;
	[HideInInspector]
	public int flagGain;

	// Use this for initialization
	void Start () 
	{
		// Repeats the last SetInfo variant with the stored values; if type is still 0 or taskID is
		// not positive, nothing is drawn.
		if(taskID > 0)
		{
			if(type == 1)
			{
				SetInfo(taskID, flagGain);
			}
			else if(type == 2)
			{
				SetInfoForFeiZi(objID,taskID,flagGain);
			}
			else if(type == 3)
			{
				SetInfoForChenZi(objID,taskID,flagGain);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetInfo(int TaskId,int isGain)
	{
		TaskInfo mTask = GameData.GetInstance().GetTaskInfoForId(TaskId);
		// All reward slots are hidden first so slots filled by an earlier call on a reused row do
		// not stay visible; only slots the lists fill are shown again.
		for(int i = 0; i < rw_reward.Length; i ++)
		{
			rw_reward[i].gameObject.SetActive(false);
		}
		rw_name.text = mTask.name;
		rw_require.text = mTask.require + ":";
		type = 1;
		flagGain = isGain;
		taskID = mTask.id;
		objID = 0;
		// int.Parse throws if the task's value is not an integer, and it runs before any reward
		// slot is drawn.
		zzvalue = int.Parse(mTask.value);
		// The icon sprite is named by the task id.
		rw_icon.spriteName = "" + taskID;
		rw_requieValue.text = jdvalue + "/" + mTask.value;
		int labIndex = 0;
		// reward and awardNum are parallel comma lists, and "0" means no item rewards. Each item
		// goes into the slot at its own list position. labIndex moves past the last shown item so the
		// fixed rewards below start after them.
		if(!mTask.reward.Equals("0"))
		{
			string[] t1 = mTask.awardNum.Split(',');
			string[] r1 = mTask.reward.Split(',');
			for(int i = 0; i < r1.Length; i ++)
			{
				if(int.Parse(r1[i]) != 0)
				{
					ItemInfo item = GameData.GetInstance().GetItemInfo(int.Parse(r1[i]));
					rw_reward[i].transform.Find("txt_count").GetComponent<UILabel>().text = "" + t1[i];
					rw_reward[i].spriteName = "" + item.iconId;
					
					rw_reward[i].gameObject.SetActive(true);
					labIndex = i + 1;
				}
			}
		}
		// notPropInfo holds up to four amounts by position, each mapped to a fixed item id whose
		// icon is used; positions 0 to 2 show the amount with the 万 suffix and position 3 shows it
		// bare, and zero entries take no slot. Example: reward "101,0,102" shows slots 0 and 2 and
		// leaves labIndex at 3; notPropInfo "5,0,0,2" then puts "5万" with item 107's icon in slot
		// 3 and "2" with item 108's icon in slot 4.
		string[] r2 = mTask.notPropInfo.Split(',');
		for(int i = 0; i < r2.Length; i ++)
		{
			if(int.Parse(r2[i]) != 0)
			{
				if(i == 0)
				{
					ItemInfo item1 = GameData.GetInstance().GetItemInfo(107);
					rw_reward[labIndex].transform.Find("txt_count").GetComponent<UILabel>().text = "" + r2[i] + "万";
					rw_reward[labIndex].spriteName = "" + item1.iconId;
					rw_reward[labIndex].gameObject.SetActive(true);
				}
				else if(i == 1)
				{
					ItemInfo item1 = GameData.GetInstance().GetItemInfo(110);
					rw_reward[labIndex].transform.Find("txt_count").GetComponent<UILabel>().text = "" + r2[i] + "万";
					rw_reward[labIndex].spriteName = "" + item1.iconId;
					rw_reward[labIndex].gameObject.SetActive(true);
				}
				else if(i == 2)
				{
					ItemInfo item1 = GameData.GetInstance().GetItemInfo(111);
					rw_reward[labIndex].transform.Find("txt_count").GetComponent<UILabel>().text = "" + r2[i] + "万";
					rw_reward[labIndex].spriteName = "" + item1.iconId;
					rw_reward[labIndex].gameObject.SetActive(true);
				}
				else if(i == 3)
				{
					ItemInfo item1 = GameData.GetInstance().GetItemInfo(108);
					rw_reward[labIndex].transform.Find("txt_count").GetComponent<UILabel>().text = "" + r2[i];
					rw_reward[labIndex].spriteName = "" + item1.iconId;
					rw_reward[labIndex].gameObject.SetActive(true);
				}
				labIndex ++;
			}
		}

		// isGain 1 shows only btn_finish. Otherwise btn_lingqu shows when jdvalue reaches the task
		// value, and btn_qw shows in its place when it falls short; for example, jdvalue 3 with
		// value "5" shows btn_qw.
		if(isGain == 1)
		{
			btn_finish.SetActive(true);
			btn_lingqu.SetActive(false);
			btn_qw.SetActive(false);
		}
		else
		{
			btn_finish.SetActive(false);
			btn_lingqu.SetActive(true);
			if(jdvalue >= int.Parse(mTask.value))
			{
				btn_qw.SetActive(false);
				btn_lingqu.SetActive(true);
			}
			else
			{
				btn_qw.SetActive(true);
				btn_lingqu.SetActive(false);
			}
		}
	}
	public void SetInfoForFeiZi(int feiziId,int TaskId,int isGain)
	{
		TaskInfo mTask = GameData.GetInstance().GetTaskInfoForId(TaskId);
		FeiZi mFeizi = null;
		// Uses the player's own FeiZi with this tag when one exists; otherwise the FeiZiAbility
		// entry for the same id supplies head and name.
		mFeizi = GameMain.GetInstance().Me.GetMyFeiZiForTag(feiziId);
		for(int i = 0; i < rw_reward.Length; i ++)
		{
			rw_reward[i].gameObject.SetActive(false);
		}
		if (mFeizi != null)
		{
			string[] hd_state = mFeizi.headState.Split(',');
			// The icon's atlas and sprite are copied from UIManager.Instance.m_uiSprite after the
			// head-name lookup, which takes the first comma field of headState as an integer.
			string mIcon = UIManager.Instance.GetFeiZiHeadName(""+mFeizi.headId,int.Parse(hd_state[0]));
			rw_icon.atlas = UIManager.Instance.m_uiSprite.atlas;
			rw_icon.spriteName = UIManager.Instance.m_uiSprite.spriteName;
			
			rw_name.text = mFeizi.name;
		}
		else
		{
			FeiZiAbility mAbility = GameData.GetInstance().GetFeiZiAbility(feiziId);
			rw_icon.spriteName = "" + mAbility.headId;
			rw_name.text = mAbility.name;
		}
		// From here the steps match SetInfo, except that objID keeps the FeiZi id so
		// AskGetTaskAward sends it with the task id.
		objID = feiziId;
		type = 2;
		flagGain = isGain;
		rw_requieValue.text = jdvalue + "/" + mTask.value;
		rw_require.text = mTask.require + ":";
		taskID = mTask.id;
		zzvalue = int.Parse(mTask.value);
		int labIndex = 0;
		if(!mTask.reward.Equals("0"))
		{
			string[] t1 = mTask.awardNum.Split(',');
			string[] r1 = mTask.reward.Split(',');
			for(int i = 0; i < r1.Length; i ++)
			{
				if(int.Parse(r1[i]) != 0)
				{
					ItemInfo item = GameData.GetInstance().GetItemInfo(int.Parse(r1[i]));
					rw_reward[i].transform.Find("txt_count").GetComponent<UILabel>().text = "" + t1[i];
					rw_reward[i].spriteName = "" + item.iconId;
					
					rw_reward[i].gameObject.SetActive(true);
					labIndex = i + 1;
				}
			}
		}
		string[] r2 = mTask.notPropInfo.Split(',');
		for(int i = 0; i < r2.Length; i ++)
		{
			if(int.Parse(r2[i]) != 0)
			{
				if(i == 0)
				{
					ItemInfo item1 = GameData.GetInstance().GetItemInfo(107);
					rw_reward[labIndex].transform.Find("txt_count").GetComponent<UILabel>().text = "" + r2[i] + "万";
					rw_reward[labIndex].spriteName = "" + item1.iconId;
					rw_reward[labIndex].gameObject.SetActive(true);
				}
				else if(i == 1)
				{
					ItemInfo item1 = GameData.GetInstance().GetItemInfo(110);
					rw_reward[labIndex].transform.Find("txt_count").GetComponent<UILabel>().text = "" + r2[i] + "万";
					rw_reward[labIndex].spriteName = "" + item1.iconId;
					rw_reward[labIndex].gameObject.SetActive(true);
				}
				else if(i == 2)
				{
					ItemInfo item1 = GameData.GetInstance().GetItemInfo(111);
					rw_reward[labIndex].transform.Find("txt_count").GetComponent<UILabel>().text = "" + r2[i] + "万";
					rw_reward[labIndex].spriteName = "" + item1.iconId;
					rw_reward[labIndex].gameObject.SetActive(true);
				}
				else if(i == 3)
				{
					ItemInfo item1 = GameData.GetInstance().GetItemInfo(108);
					rw_reward[labIndex].transform.Find("txt_count").GetComponent<UILabel>().text = "" + r2[i];
					rw_reward[labIndex].spriteName = "" + item1.iconId;
					rw_reward[labIndex].gameObject.SetActive(true);
				}
				labIndex++;
			}
		}
		
		if(isGain == 1)
		{
			btn_finish.SetActive(true);
			btn_lingqu.SetActive(false);
			btn_qw.SetActive(false);
		}
		else
		{
			btn_finish.SetActive(false);
			btn_lingqu.SetActive(true);
			if(jdvalue >= int.Parse(mTask.value))
			{
				btn_qw.SetActive(false);
				btn_lingqu.SetActive(true);
			}
			else
			{
				btn_qw.SetActive(true);
				btn_lingqu.SetActive(false);
			}
		}
	}
	public void SetInfoForChenZi(int chenziId,int TaskId,int isGain)
	{
		TaskInfo mTask = GameData.GetInstance().GetTaskInfoForId(TaskId);
		DaChen mChenzi = null;
		// Head and name come from the GameData DaChen entry for chenziId, and objID keeps that id
		// for the award request.
		mChenzi = GameData.GetInstance().GetDaChenInfo(false,chenziId);
		DaChenInfo mType = GameMain.GetInstance().Me.GetMyChenZi(chenziId);
		for(int i = 0; i < rw_reward.Length; i ++)
		{
			rw_reward[i].gameObject.SetActive(false);
		}
		objID = chenziId;
		taskID = mTask.id;
		type = 3;
		flagGain = isGain;
		zzvalue = int.Parse(mTask.value);
		rw_icon.spriteName = "" + mChenzi.headId;
		rw_name.text = mChenzi.name;
		rw_require.text = mTask.require + ":";
		rw_requieValue.text = jdvalue + "/" + mTask.value;
		int labIndex = 0;
		if(!mTask.reward.Equals("0"))
		{
			string[] t1 = mTask.awardNum.Split(',');
			string[] r1 = mTask.reward.Split(',');
			for(int i = 0; i < r1.Length; i ++)
			{
				if(int.Parse(r1[i]) != 0)
				{
					ItemInfo item = GameData.GetInstance().GetItemInfo(int.Parse(r1[i]));
					rw_reward[i].transform.Find("txt_count").GetComponent<UILabel>().text = "" + t1[i];
					rw_reward[i].spriteName = "" + item.iconId;
					
					rw_reward[i].gameObject.SetActive(true);
					labIndex = i + 1;
				}
			}
		}
		
		string[] r2 = mTask.notPropInfo.Split(',');
		for(int i = 0; i < r2.Length; i ++)
		{
			if(int.Parse(r2[i]) != 0)
			{
				if(i == 0)
				{
					ItemInfo item1 = GameData.GetInstance().GetItemInfo(107);
					rw_reward[labIndex].transform.Find("txt_count").GetComponent<UILabel>().text = "" + r2[i] + "万";
					rw_reward[labIndex].spriteName = "" + item1.iconId;
					rw_reward[labIndex].gameObject.SetActive(true);
				}
				else if(i == 1)
				{
					ItemInfo item1 = GameData.GetInstance().GetItemInfo(110);
					rw_reward[labIndex].transform.Find("txt_count").GetComponent<UILabel>().text = "" + r2[i] + "万";
					rw_reward[labIndex].spriteName = "" + item1.iconId;
					rw_reward[labIndex].gameObject.SetActive(true);
				}
				else if(i == 2)
				{
					ItemInfo item1 = GameData.GetInstance().GetItemInfo(111);
					rw_reward[labIndex].transform.Find("txt_count").GetComponent<UILabel>().text = "" + r2[i] + "万";
					rw_reward[labIndex].spriteName = "" + item1.iconId;
					rw_reward[labIndex].gameObject.SetActive(true);
				}
				else if(i == 3)
				{
					ItemInfo item1 = GameData.GetInstance().GetItemInfo(108);
					rw_reward[labIndex].transform.Find("txt_count").GetComponent<UILabel>().text = "" + r2[i];
					rw_reward[labIndex].spriteName = "" + item1.iconId;
					rw_reward[labIndex].gameObject.SetActive(true);
				}
				labIndex ++;
			}
		}
		
		if(isGain == 1)
		{
			btn_finish.SetActive(true);
			btn_lingqu.SetActive(false);
			btn_qw.SetActive(false);
		}
		else
		{
			btn_finish.SetActive(false);
			btn_lingqu.SetActive(true);
			if(jdvalue >= int.Parse(mTask.value))
			{
				btn_qw.SetActive(false);
				btn_lingqu.SetActive(true);
			}
			else
			{
				btn_qw.SetActive(true);
				btn_lingqu.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Routes by task type. Types 1 and 2 destroy jldPanel and open another panel. Type 3 chooses
	/// by valueType: 1 and 3 open JinLuanDian without destroying jldPanel, and 1 also opens its
	/// QinZheng panel, while 2, 4 and 5 destroy it first. Any other type or valueType does nothing.
	/// </summary>
	public void AskQianWang()
	{
		TaskInfo mTask = GameData.GetInstance().GetTaskInfoForId(taskID);
		if(mTask.type == 1)
		{
			Destroy(UIMainMenu_JinLuanDian.jldPanel);
			UIManager.Instance.ActiveHouGongFang();
			UIMainMenu_HouGong.Instance.ActiveSanGongLiuYuanPanel();
		}
		else if(mTask.type == 2)
		{
			Destroy(UIMainMenu_JinLuanDian.jldPanel);
			UIManager.Instance.ActiveHanLinYuan();
		}
		else if(mTask.type == 3)
		{
			switch(mTask.valueType)
			{
			case 3:
				UIManager.Instance.ActiveJinLuanDian();
				break;
			case 1:
				UIManager.Instance.ActiveJinLuanDian();
				UIMainMenu_JinLuanDian.Instance.ActiveQinZhengPanel();
				break;
			case 4:
				Destroy(UIMainMenu_JinLuanDian.jldPanel);
				UIManager.Instance.ActiveYouLiPanel();
				break;
			case 5:
				Destroy(UIMainMenu_JinLuanDian.jldPanel);
				UIManager.Instance.ActiveShangShuFang();
				break;
			case 2:
				Destroy(UIMainMenu_JinLuanDian.jldPanel);
				UIManager.Instance.ActiveHouGongFang();
				UIMainMenu_HouGong.Instance.ActiveSanGongLiuYuanPanel();
				break;
			}
		}
	}
	public void AskGetTaskAward()
	{
		// Uses the jdvalue and zzvalue cached at the last SetInfo, not fresh task data; for
		// example, jdvalue 5 against zzvalue 5 sends the request.
		if(jdvalue >= zzvalue)
		{
			ToServer.GetInstance().AskGetTaskWard(taskID,objID);
			// The buttons switch to btn_finish right after the request is sent, without waiting
			// for a reply.
			btn_lingqu.SetActive(false);
			btn_finish.SetActive(true);
		}
		else
		{
			UIManager.Instance.ActiveMsgBox();
			FindObjectOfType<UIMsgTipBox>().SetInfo("任务未完成");
		}
	}
}
