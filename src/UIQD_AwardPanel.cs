/*
 * Builds the reward popup for one sign-in day and handles the claim request for it. The sign-in
 * panel stores the clicked day in ID and then opens this panel. OnActivePanel calls SetInfo, which
 * sets the title, asks the sign-in menu whether that day was already claimed, and fills the item
 * grid from the config row. AskGetAward then sends the claim to the server, or shows a message box
 * when the day count or claim state does not allow it.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class UIQD_AwardPanel : UIGamePanelBase
{
    public static UIQD_AwardPanel Instance;
    public static GameObject qdAward;

    /// <summary>
    /// Set by UIQD_QianDao.ShowAwardInfo from the clicked item's name. SetInfo may rewrite it to 28
    /// and AskGetAward rewrites it back, so its meaning depends on which of the two ran last.
    /// </summary>
    [HideInInspector]
    public int ID;       // 奖励领取天数标签，用来获取 该标签类型下配置表  中的对应领取天数奖励

    public UILabel title;
    public GameObject m_template;
    public GameObject btn_lingqu;

    List<GameObject> m_objs;

    [HideInInspector]
    public int isGet;   // 是否领取   0 未领取  1 已领取


	void Start()
	{
	
	}

	
	void Update()
	{
	
	}

    public override void Init()
    {
        Instance = this;

        qdAward = gameObject;

        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        SetInfo();
    }

    public void SetInfo()
    {
        // The unmapped day is kept here because IsCanGetAward below must receive the real day
        // number, while the config lookup uses the rewritten ID.
        int day = ID;
        // Example: in a 31-day month, ID 31 gets the full-attendance title and becomes 28 for the
        // GetQdAwardData lookup, while day stays 31.
        if (ID == System.DateTime.DaysInMonth(System.DateTime.Now.Year,System.DateTime.Now.Month) )
        {
            ID = 28;
            title.text = "满勤奖励";
        }
        else
        {
            title.text = "签到"+ID+"天奖励";
        }
        

        isGet = UIMainMenu_QianDao.Instance.IsCanGetAward(day);

        UpdateList();
    }


    public void UpdateList()
    {
        // The template is itself a child of the grid parent, so subtracting one gives the number
        // of clones. This relies on every clone also being held in m_objs.
        int lastChildIndex = m_template.transform.parent.childCount;
        lastChildIndex = lastChildIndex - 1;

        QdAward data = GameData.GetInstance().GetQdAwardData(ID,2);
        string itemIds = data.itemID;
        string itemCounts = data.itemNum;
        // itemID and itemNum are parallel comma-separated integer lists. int.Parse below needs
        // both lists to have the same length.
        string[] item_id = itemIds.Split(',');
        string[] item_count = itemCounts.Split(',');

        m_template.SetActive(false);

        // Example: with 3 clones and 2 items, slots 0 and 1 are refilled and slot 2 is hidden.
        // With 3 clones and 5 items, the else branch refills all 3 and clones 2 more.
        if (lastChildIndex >= item_id.Length)
        {
            for (int i = 0; i < item_id.Length; i++)
            {
                m_objs[i].GetComponent<UiSlotQdAwardItem>().SetInfo(int.Parse(item_id[i]), int.Parse(item_count[i]));
                m_objs[i].SetActive(true);
            }
            for (int i = item_id.Length; i < lastChildIndex; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < lastChildIndex; i++)
            {
                m_objs[i].GetComponent<UiSlotQdAwardItem>().SetInfo(int.Parse(item_id[i]), int.Parse(item_count[i]));
                m_objs[i].SetActive(true);
            }
            for (int i = lastChildIndex; i < item_id.Length; i++)
            {
                GameObject item = UIManager.Instance.AddItem2Grid(m_template, true);
                item.gameObject.name = item_id[i];
                item.GetComponent<UiSlotQdAwardItem>().SetInfo(int.Parse(item_id[i]), int.Parse(item_count[i]));
                m_objs.Add(item);
            }
        }
    }

    public void AskGetAward()
    {
        // Undoes the mapping done in SetInfo, so the server and the day-count comparison below
        // receive the real last day of the month.
        if (ID == 28)
        {
            ID = System.DateTime.DaysInMonth(System.DateTime.Now.Year, System.DateTime.Now.Month);
        }
        // The claim needs at least ID signed days this month (read from UIQD_QianDao) and a state
        // of 0, meaning not yet claimed.
        if (UIQD_QianDao.Instance.qdTianshu >= ID  &&  isGet == 0)
        {
            ToServer.GetInstance().AskQianDaoAward(2,ID);
        }
        else 
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("未达成");
        }
    }

    public void ClosePanel()
    {
        gameObject.SetActive(false);
    }

}
