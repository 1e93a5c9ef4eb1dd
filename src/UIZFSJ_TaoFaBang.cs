/*
 * Shows a panel of challenge targets along with the win count, remaining tokens, soldier count and
 * gold. Init publishes Instance and taofazhanPanel so the battle panel can call back into it. Each
 * refresh copies m_nextdata into m_data, whose entries read "id|awards". AskTaoFa stores the
 * target id, sends the challenge and starts the battle panel with ps 2. When playback ends, that
 * panel calls ShowWinPanel or ShowLosePanel, which read gainBase, gainResult and gainTb. AskUpdate
 * opens a message box whose confirm button sends a refresh request.
 */
using System;
using System.Collections.Generic;
using Att;

public class UIZFSJ_TaoFaBang : UIGamePanelBase
{
    public static UIZFSJ_TaoFaBang Instance;
    public static UnityEngine.GameObject taofazhanPanel = null;

    [UnityEngine.HideInInspector]
    public List<string> m_data;

    [UnityEngine.HideInInspector]
    public List<string> m_nextdata;

    public UILabel winCount;
    public UILabel bingli;
    public UILabel taofaling;
    public UILabel m_gold;

    public UnityEngine.GameObject[] m_tafaItem;

    [UnityEngine.HideInInspector]
    public int solider;
    [UnityEngine.HideInInspector]
    public int gainTb; //讨伐贼子获得铜币
    [UnityEngine.HideInInspector]
    public int winNum; //讨伐胜利次数
    [UnityEngine.HideInInspector]
    public int taofaNum; //剩余讨伐令
    [UnityEngine.HideInInspector]
    public string gainResult;  //胜利结果
    [UnityEngine.HideInInspector]
    public string gainBase; //胜利基础奖励

    /// <summary>
    /// Set from the clicked slot in AskTaoFa; ShowWinPanel uses it to find that target's award
    /// list.
    /// </summary>
    private int targetId;

    public UnityEngine.GameObject winPanel;
    public UILabel money;
    public UILabel zhangong;
    public UILabel culturePoint;
    public UISprite[] gaojiAwards;
    public UnityEngine.GameObject w_lab_tb;
    public UILabel w_tb;
    public UIAtlas dachen;
    public UIAtlas prop;

    public UnityEngine.GameObject losePanel;
    public UnityEngine.GameObject l_lab_tb;
    public UILabel l_tb;

    public UnityEngine.GameObject mzhandouPanel;

    void Start()
    {
    }

    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        taofazhanPanel = this.gameObject;
        m_nextdata = new List<string>();
        m_data = new List<string>();
    }

    public override void OnActivePanel()
    {
        mzhandouPanel.SetActive(false);
        winPanel.SetActive(false);
        losePanel.SetActive(false);
        SetInfo();
        UpdateInfoList();
    }

    public void SetInfo()
    {
        winCount.text = "" + winNum;
        taofaling.text = "" + taofaNum;
        bingli.text = "" + GameMain.GetInstance().Me.m_nationalPower.m_solider;
        mainManage.Instance.SetMainInfo(m_gold);
    }

    /// <summary>
    /// 更新信息
    /// </summary>
    public void UpdateInfoList()
    {
        // An empty m_nextdata skips the copy, so the slots are refilled from the previous m_data.
        if (m_nextdata.Count != 0)
        {
            m_data.Clear();
            for (int i =0;i<m_nextdata.Count;i++)
            {
                m_data.Add(m_nextdata[i]);
            }
        }
        for (int i = 0; i < m_tafaItem.Length; i++)
        {
            // Slot ids are 1-based (index + 1); a slot whose id has no entry receives null.
            m_tafaItem[i].GetComponent<UiSlotTaFa>().SetInfo(i + 1, GetHighterAward(i + 1));
        }
    }

    /// <summary>
    /// Scans m_data in order and returns the part after '|' of the first entry whose leading number
    /// equals id, or null if none does; for example, "3|12,40,41,5" with id 3 gives "12,40,41,5".
    /// </summary>
    public string GetHighterAward(int id)
    {
        for (int i = 0; i < m_data.Count; i++)
        {
            string[] s = m_data[i].Split('|');
			if (id == int.Parse(s[0]))
			{ 
				return s[1];
			}
		}
        return null ;
    }
    
    /// <summary>
    /// 挑战
    /// </summary>
	public void AskTaoFa(UnityEngine.GameObject button)
    {
        targetId = button.transform.parent.GetComponent<UiSlotTaFa>().m_id;
        ToServer.GetInstance().AskTaFa(targetId);
        // ps 2 makes the battle panel report its end to this panel's ShowWinPanel or
        // ShowLosePanel.
        mzhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().isPlay = true;
        mzhandouPanel.SetActive(true);
        mzhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().ps = 2;
        mzhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().win.gameObject.SetActive(false);
        mzhandouPanel.GetComponent<UIZFSJ_ZhanDouPanel>().lose.gameObject.SetActive(false);
    }

    public void ShowWinPanel()
    {
        winPanel.SetActive(true);
        // gainBase holds at least three comma-separated values, in the order money, culture
        // points, war merit.
        string[] s = gainBase.Split(',');

        money.text = "+" + s[0];
        culturePoint.text = "+" + s[1];
        zhangong.text = "+" + s[2];

        // gainResult holds '|'-separated flags, where position i is 1 when award i of the target's
        // list was won. Position 0 is a DaChen head, positions 1 and 2 are items, and later
        // positions use prop sprite 200 + id. m packs the shown icons from slot 0. For example,
        // flags "0|1|0|1" with awards "12,40,41,5" show item 40 in slot 0 and sprite "205" in slot
        // 1.
        string[] s1 = gainResult.Split('|');
        for (int i =0;i<gaojiAwards.Length;i++)
        {
            gaojiAwards[i].gameObject.SetActive(false);
        }
        print(targetId + "    " + GetHighterAward(targetId));
        string[] s2 = GetHighterAward(targetId).Split(',');
        int m = 0;
        for (int i = 0; i < s1.Length; i++)
        {
            if (int.Parse(s1[i]) == 1)
            {
                int id = int.Parse(s2[i]);
                if (i == 0)
                {
                    DaChen dc = GameData.GetInstance().GetDaChenInfo(true, id);
                    gaojiAwards[m].spriteName = "" + dc.headId;
                    gaojiAwards[m].atlas = dachen;
                }
                else if (i == 1 || i == 2)
                {
                    ItemInfo ii = GameData.GetInstance().GetItemInfo(id);
                    gaojiAwards[m].spriteName = "" + ii.iconId;
                    gaojiAwards[m].atlas = prop;
                }
                else if (i > 2)
                {
                    gaojiAwards[m].atlas = prop;
                    gaojiAwards[m].spriteName = "" + (200 + id);
                }
                gaojiAwards[m].gameObject.SetActive(true);
                m++;
            }
        }

        // The copper row is shown only when the win also earned copper.
        w_lab_tb.SetActive(false);
        if (gainTb > 0)
        {
            w_lab_tb.SetActive(true);
            w_tb.text = "+" +gainTb;
        }

        // Counters and the slot list are refreshed after every win.
        SetInfo();
        UpdateInfoList();
    }

    public void AskUpdate()
    {
        UIManager.Instance.ActiveMsgBox();
        // The box shows prop 29 with the number the player holds.
        FindObjectOfType<UIMsgTipBox>().SetPropInfo(29, GameMain.GetInstance().Me.GetNumOfProp(29));
        // Assigning onClick replaces any earlier handler on the confirm button.
        UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskUpdateTf;
    }

    private void AskUpdateTf(UnityEngine.GameObject btn)
    {
        // The message box is destroyed before the refresh request is sent.
        UnityEngine.GameObject.Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        ToServer.GetInstance().AskUpdateTaFa();
    }

    public void ShowLosePanel()
    {
        losePanel.SetActive(true);

        // As on the win panel, the copper row is shown only when gainTb is positive; the slot list
        // is not refreshed after a loss.
        l_lab_tb.SetActive(false);
        if (gainTb > 0)
        {
            l_lab_tb.SetActive(true);
            l_tb.text = "+" + gainTb;
        }
        SetInfo();
    }

    /// <summary>
    /// Hides whichever object is passed in, not necessarily this panel.
    /// </summary>
    public void CloseSelf(UnityEngine.GameObject btn)
    {
        btn.SetActive(false);
    }
}
