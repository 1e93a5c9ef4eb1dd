/*
 * Shows pending qingAn entries in the seat objects, or a countdown when there are none. mResult
 * holds huangzi ids and mItemResult the matching item ids at the same index, so the two lists are
 * read and removed together. While isWaiting is set, Update advances the countdown each frame and
 * asks the server again once it runs out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIMainMenu_WangFuNeiYuan : UIGamePanelBase
{
	public static UIMainMenu_WangFuNeiYuan Instance;
	public static GameObject wfnyPanel;

	public UIGamePanelBase qinganPanel;
	public UISprite m_sex;
	public UISprite tip;

	public GameObject[] qingAnData;
	public UILabel seatInfo;

	[HideInInspector]
	public int qingAnCount;
	[HideInInspector]
	public bool isWaiting;
	[HideInInspector]
	public int startTime;
	int second;
	int minute;
	string printTime;
	string minuteTime;
	string stringEndTime;
	float countDown;
	/// <summary>
	/// Parallel to mItemResult: entry i of each list belongs to the same seat.
	/// </summary>
	[HideInInspector]
	public ArrayList mResult;
	[HideInInspector]
	public ArrayList mItemResult;
	[HideInInspector]
	public List<HuangZi> m_hzList;


	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		if (isWaiting)
		{
			if (!UpdateTime())
			{
				ToServer.GetInstance().AskQinAnHuangzi();
			}
		}
	}

	public override void Init()
	{
		Instance = this;
		wfnyPanel = gameObject;
		qinganPanel.Init();
		mResult = new ArrayList();
		mItemResult = new ArrayList();
		m_hzList = new List<HuangZi>();
	}

	public override void OnActivePanel()
	{
		mainManage.Instance.SetSexInfo(m_sex);

		seatInfo.text = "0/4";
		for (int i = 0; i < qingAnData.Length; i++)
		{
			qingAnData[i].SetActive(false);
		}
		qinganPanel.gameObject.SetActive(false);
		// Uses cached entries if there are any, and only asks the server when the list is empty.
		if (mResult.Count > 0)
		{
			SetQingAnInfo(mResult);
		}
		else
		{
			ToServer.GetInstance().AskQinAnHuangzi();
		}
	}

	/// <summary>
	/// Finds the entry whose id matches the button's seat, using index 0 if none matches. It
	/// accepts that entry on the server, opens the detail view, then removes the entry from both
	/// lists and redraws the seats.
	/// </summary>
	public void ActiveDetailPanel(GameObject button)
	{
		int index = 0;
		for (int i = 0; i < mResult.Count; i++)
		{
			if (button.GetComponent<UiSlotQingAnSeat>().huangziId == (int)mResult[i])
			{
				index = i;
				break;
			}
		}
		ItemInfo temp = GameData.GetInstance().GetItemInfo((int)mItemResult[index]);
		ToServer.GetInstance().AskAcceptQingAn(temp.id);
		qinganPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
		qinganPanel.GetComponent<UIDetail_QingAn>().SetDetailInfo(button.GetComponent<UiSlotQingAnSeat>().huangziId, temp.iconId);
		qinganPanel.gameObject.SetActive(true);

		mResult.RemoveAt(index);
		mItemResult.RemoveAt(index);
		SetQingAnInfo(mResult);
	}

	/// <summary>
	/// Hides every seat, then fills the first count seats; count must not exceed qingAnData.Length.
	/// </summary>
	public void SetQingAnInfo(ArrayList qingAnList)
	{
		int count = qingAnList.Count;
		if (count == 0)
		{
			tip.gameObject.SetActive(true);
			for (int i = 0; i < qingAnData.Length; i++)
			{
				qingAnData[i].SetActive(false);
			}
		}
		else
		{
			tip.gameObject.SetActive(false);
			for (int i = 0; i < qingAnData.Length; i++)
			{
				qingAnData[i].SetActive(false);
			}
			for (int i = 0; i < count; i++)
			{
				qingAnData[i].GetComponent<UiSlotQingAnSeat>().SetInfo((int)qingAnList[i]);
				qingAnData[i].SetActive(true);
			}
		}
	}

	/// <summary>
	/// A count of zero or less starts the countdown; otherwise the count is shown over 4.
	/// </summary>
	public void showSeatInfo()
	{
		if (qingAnCount <= 0)
		{
			isWaiting = true;
		}
		else
		{
			isWaiting = false;
			seatInfo.text = qingAnCount.ToString() + "/4";
		}
	}

	/// <summary>
	/// Decrements startTime once per whole second and shows it as 00:mm:ss, so 125 gives 00:02:05.
	/// Once startTime drops below 0 it is clamped to 0, waiting ends and false is returned.
	/// </summary>
	bool UpdateTime()
	{
		countDown += Time.deltaTime;

		if (countDown > 1.0f)
		{
			startTime--;
			countDown -= 1.0f;
		}
		if (startTime < 0)
		{
			startTime = 0;
			isWaiting = false;
		}
		else
		{
			second = startTime % 60;
			minute = startTime / 60;
			if (minute < 10)
			{
				minuteTime = ":0";
			}
			else
			{
				minuteTime = ":";
			}

			if (second < 10)
			{
				printTime = ":0";
			}
			else
			{
				printTime = ":";
			}

			stringEndTime = "00" + minuteTime + minute + printTime + second;

			seatInfo.text = stringEndTime;
		}

		return isWaiting;
	}

	public void ClosePanel(GameObject btn)
	{
		UIManager.Instance.ClosePanel(btn);
	}

	//活动界面
	public void ActiveNp()
	{
		UIManager.Instance.ActiveNationalPowerPanal();
	}

	/// <summary>
	/// Returns to the Main2 panel and destroys this panel's object.
	/// </summary>
	public void Leave()
	{
		UIManager.Instance.ActiveMain2Panel();
		Destroy(wfnyPanel);
	}


}
