/*
 * Shows the officials of this tier and sells extra slots. SetItemInfo hides every preset slot,
 * computes the slot count as 2 plus a field of the expansion info, shows that many slots and fills
 * them in order from m_info. Slots beyond the filled ones get empty (0, 0) values. AskAddLiGuan
 * reads the max and kjCount left by SetItemInfo, so it depends on the panel having been activated
 * first.
 */
using UnityEngine;
using System.Collections.Generic;

public class UISGLY_LiGongPanel : UIGamePanelBase
{

    public static UISGLY_LiGongPanel instance;
    public static GameObject ligongPanel;

    public List<GameObject> m_liguanItem;
    private List<GameObject> m_CurliguanItem;
    public List<PairData> m_info;

    private int max;  // 现有礼官数量
    /// <summary>
    /// Number of expansions already bought, taken from the seventh '|' field of m_kuojianInfo.
    /// </summary>
    private int kjCount;
	
	void Start()
	{
	
	}

	
	void Update()
	{
	
	}

    public override void Init()
    {
        instance = this;
        ligongPanel = gameObject;

        m_CurliguanItem = new List<GameObject>();
        m_info = new List<PairData>();
    }

    public override void OnActivePanel()
    {
        SetItemInfo();
    }

    public void SetItemInfo()
    {
        for (int i = 0; i < m_liguanItem.Count; i++)
        {
            m_liguanItem[i].SetActive(false);
        }

        max = 2;
        string[] info = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
         kjCount = int.Parse(info[6]);
         // Example: field value 1 gives max 3, so m_liguanItem must hold at least three entries.
         max = max + kjCount;

         m_CurliguanItem.Clear();
         for (int i = 0; i < max; i++)
         {
             m_liguanItem[i].SetActive(true);
             // The current list is rebuilt on each activation and holds only this refresh.
             m_CurliguanItem.Add(m_liguanItem[i]);
         }
         
        for (int i = 0; i < m_info.Count; i++)
        {
            // Filled in m_info order, which assumes m_info has no more entries than max.
            m_CurliguanItem[i].GetComponent<UiSlotLiGuan>().SetInfo(m_info[i].m_First, m_info[i].m_Second);
        }
        // Example: max 3 with 2 entries in m_info gives the third slot (0, 0).
        if (m_info.Count < max)
        {
            for (int i = m_info.Count; i < max; i++)
            {
                m_liguanItem[i].GetComponent<UiSlotLiGuan>().SetInfo(0, 0);
            }
        }
    
    }

    public void AskAddLiGuan()
    {
        // max below 5 means kjCount is between 0 and 2, so the price is 50, 100 or 200, taken from
        // needGolds at index kjCount.
        if (max < 5)
        {
            int[] needGolds = new int[4] { 50, 100, 200, 400 };
            int gold = needGolds[kjCount];
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetDriectInfo("增加礼官数" + "\n\n" + "需花费" + gold + "元宝", AskKuoJian);
        }
        else 
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("礼官数已达上限");
        }
    }

    /// <summary>
    /// Removes the confirm box before sending the expansion request with type 4.
    /// </summary>
    public void AskKuoJian(GameObject btn)
    {
        Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        ToServer.GetInstance().AskKuoJian(4, 0);
    }
}
