/*
 * Drives the panel for children with no rank yet: a pooled list of seat rows, a seat counter
 * bounded by expansions bought, and pop-ups for naming, expanding, granting a rank and the detail
 * view. OnActivePanel hides the pop-ups and runs SetCount so maxSeat is current before rows are
 * built. Rows are named by child id, and UpdateInfo and ActiveInfoPanel parse those names back.
 * Most buttons only send a request through ToServer or show a message box. While isShow is set,
 * Update shows the ids queued in list one every half second.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UISSF_PeiYangPanel : UIGamePanelBase {
	public static UISSF_PeiYangPanel instance;
	public static GameObject peiyangPanel;
	public UIGamePanelBase m_huangziInfoPanel;
	public GameObject kuojianPanel;
	public GameObject quMingPanel;
	public UIInput m_input;
	public GameObject btn_sure;
	public GameObject btn_close;
    //声明一个皇子队列集合
	List<GameObject> m_children;
	public GameObject m_template;
	/// <summary>
	/// Seat limit, set in SetCount to expansions bought plus two.
	/// </summary>
	private int maxSeat;
    //皇帝儿子数
	public UILabel ssfCount;
	[HideInInspector]
	public int curNum;	//皇子数量
    public GameObject propBox;
    public UILabel lab_hld;
    public UILabel lab_xhd;
    public UILabel lb_name1;
    public UILabel lb_name2;
    public UILabel lb_tipe;
    public GameObject fengjuePanel;
    public UILabel fj_name;
    //能力
    public UILabel fj_ability;
    public UILabel fj_juewei;
    public UISprite fj_mother;
    public UISprite fj_head;
    public AudioClip[] s_nv;
    public AudioClip[] s_nan;
    [HideInInspector]
    public int hldNum;
    [HideInInspector]
    public int xhdNum;
    [HideInInspector]
    public int tmNum;
    [HideInInspector]
    public int xlNum;

	/// <summary>
	/// Child id the naming pop-up acts on; reset to zero once a request is sent.
	/// </summary>
	private int target;
	private int boxType;
	/// <summary>
	/// Gold cost of each expansion, indexed by the number already bought; with six entries, six
	/// expansions is the cap.
	/// </summary>
	private int[] goldArr;
	[HideInInspector]
	public int targetHZID;
	[HideInInspector]
	public int consumeGold;
	//皇子封号
	[HideInInspector]
	public ArrayList list;
	
	private float cnt;	//计时
	private int index;
	[HideInInspector]
	public bool isShow;
	private int m_childs = 1;

	void Start () 
	{

	}
	
	void Update () 
	{
		// Every 0.5 s shows one id from list, skipping zeros; e.g. three ids finish after about
		// 1.5 s, then isShow turns off and index returns to 0.
		if(isShow)
		{
			cnt += Time.deltaTime;
			if(cnt > 0.5f)
			{
				cnt = 0;
				if((int)list[index] != 0)
				{
                    UIManager.Instance.ShowShenJiTip((int)list[index]);
				}
				index++;
				if(index == list.Count)
				{
					isShow = false;
					index = 0;
				}
			}
		}
	}

    public override void Init()
    {
        instance = this;
        peiyangPanel = this.gameObject;
        m_children = new List<GameObject>();
        m_huangziInfoPanel.Init();
        goldArr = new int[] { 20, 50, 150, 300, 1000, 3000 };
        list = new ArrayList();
    }

    /// <summary>
    /// 播放成年介绍
    /// </summary>
    public void PlaySound()
    {
        // targetHZID must name one of the player's children; its sex picks the clip set, and the
        // int overload of Random.Range excludes its upper bound, so every index is valid.
        HuangZi hz = GameMain.GetInstance().Me.GetMyHuangZi(targetHZID);
        if (hz.sex == 1)	//可能要表示性别
        {
            int index = UnityEngine.Random.Range(0, s_nan.Length);
            this.gameObject.GetComponent<AudioSource>().clip = s_nan[index];
        }
        else
        {
            int index = UnityEngine.Random.Range(0, s_nv.Length);
            this.gameObject.GetComponent<AudioSource>().clip = s_nv[index];
        }
        this.gameObject.GetComponent<AudioSource>().playOnAwake = true;
        this.gameObject.GetComponent<AudioSource>().Play();
    }

    public override void OnActivePanel()
    {
        propBox.SetActive(false);
        quMingPanel.SetActive(false);
        kuojianPanel.SetActive(false);
        fengjuePanel.SetActive(false);
        
        // SetCount must run before UpdateHuangZiList, which reads maxSeat.
        CloseInfoPanel();
        SetCount();
        UpdateHuangZiList();
        UpdateHuangZiList();
    }

    /// <summary>
    /// 更新计数
    /// </summary>
    public void SetCount()
    {
        List<HuangZi> needHZ = GetNeedData();
        curNum = needHZ.Count;
        string[] curKuojianInfos = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
        // Field 2 of the '|'-separated expansion info is the count of expansions bought; the text
        // needs at least three fields and that field must parse as an int.
        int seatCount = int.Parse(curKuojianInfos[2]);
        maxSeat = seatCount + 2;
        // The shown count is clamped to the limit; e.g. 1 expansion gives 3 seats, and 5 waiting
        // children display as 3 / 3.
        if (curNum > maxSeat)
        {
            ssfCount.text = "座席：" + maxSeat + " / " + maxSeat;
        }
        else
        {
            ssfCount.text = "座席：" + curNum + "/ " + maxSeat;
        }
    }

    /// <summary>
    /// 显示取名面板
    /// </summary>
    /// <param name="id"></param>
	public void ShowQuMingPanel(int id)
	{
		quMingPanel.SetActive(true);
		target = id;
		m_input.GetComponent<UIInput>().value = string.Empty;
		// Handlers are assigned with =, so reopening the pop-up replaces them rather than adding
		// more.
		UIEventListener.Get(btn_close).onClick = ClosePanel;
		UIEventListener.Get(btn_sure).onClick = AskQuMing;
	}

    /// <summary>
    /// 显示皇子封爵
    /// </summary>
    /// <param name="mHz"></param>
    public void ShowZhaoShuPanel(HuangZi mHz)
    {
        fengjuePanel.SetActive(true);
        fj_ability.text = string.Empty + mHz.GetHuangZiAbility();
        fj_name.text = mHz.name;
        Status status = GameData.GetInstance().GetHuangZiStatus(mHz.juewei);
        fj_juewei.text = status.statusName;
        // The head sprite name joins sex, "_1_" and head id, e.g. sex 1 with head 4 gives 1_1_4;
        // the mother is found by motherId.
        fj_head.spriteName = mHz.sex + "_1_" + mHz.head_id;
        FeiZi fz = GameMain.GetInstance().Me.GetMyFeiZi(mHz.motherId);
        fj_mother.spriteName = string.Empty + fz.headId; ;
    }

    //激活本类UI
	public void ActiveInfoPanel(GameObject button)
	{
		m_huangziInfoPanel.gameObject.SetActive(true);
		m_huangziInfoPanel.GetComponent<UIDetail_HuangZi>().ps = 6;
		// The clicked button's parent is a seat row, named with the child id by UpdateHuangZiList.
		m_huangziInfoPanel.GetComponent<UIDetail_HuangZi>().SetDetailInfo(int.Parse(button.gameObject.transform.parent.name), 1);
	}

    //激活扩展面板
	public void ActiveKuoJianPanel()
	{
		string[] mKuoJian = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
		int mGoldcount = int.Parse(mKuoJian[2]);

        // E.g. with 2 expansions bought the cost is goldArr[2] = 150; at 6 or more only the limit
        // message shows.
        if (mGoldcount >= goldArr.Length)
        {
			UIManager.Instance.ActiveMsgBox();
			GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("席位已达上限");
		}
		else
		{
            kuojianPanel.SetActive(true);
            int gold = goldArr[mGoldcount];
            kuojianPanel.transform.Find("txt_tip").GetComponent<UILabel>().text = "花费" + gold + "元宝扩建";
		}
	}

    /// <summary>
    /// 关闭皇子信息面板
    /// </summary>
    public void CloseInfoPanel()
    {
        m_huangziInfoPanel.gameObject.SetActive(false);
    }
	
    #region 外部员数据处理
	//更新皇子队列
	public void UpdateHuangZiList()
	{
		int mChildrenCnt = m_template.transform.parent.childCount;
		List<HuangZi> needHZ = GetNeedData();
		// The template is itself one of its parent's children, hence the minus one when counting
		// built rows.
		if( (mChildrenCnt - 1) < needHZ.Count )	//预设列表中的物体数小于服务器数据
		{
			// New rows are added only while the waiting children fit in maxSeat; otherwise the
			// rows stay as they are.
			if(needHZ.Count <= maxSeat)
			{
				for(int i = 0; i < (mChildrenCnt - 1); i++)
				{
					m_children[i].gameObject.name = needHZ[i].id.ToString();
					m_children[i].GetComponent<UiSlotHuangzi>().SetInfo(needHZ[i]);
					m_children[i].SetActive(true);
				}
				for(int i = mChildrenCnt - 1; i < needHZ.Count; i++)
				{
					GameObject item = UIManager.Instance.AddItem2Grid(m_template, true );
					item.gameObject.name = needHZ[i].id.ToString();
					item.GetComponent<UiSlotHuangzi>().SetInfo(needHZ[i]);
					m_children.Add(item);
				}
			}
		}
		else	//此时预设列表中的物体足够直接覆盖信息
		{
			// Enough rows exist: overwrite the first needHZ.Count and hide the surplus.
			for(int i = 0; i < needHZ.Count; i++)
			{
				m_children[i].gameObject.name = needHZ[i].id.ToString();
				m_children[i].GetComponent<UiSlotHuangzi>().SetInfo(needHZ[i]);
				m_children[i].SetActive(true);
			}
			//隐藏多余物体,1扩建产生,2皇子出现座位减少
			for(int i = needHZ.Count; i < m_children.Count; i++)
			{
				m_children[i].SetActive(false);
			}
		}

		m_template.SetActive(false);
	}

	public void UpdateInfo()
	{
		for(int i = 0; i < m_children.Count; i++)
		{
			// Row names are the child ids set by UpdateHuangZiList; a row whose id is no longer in
			// the list keeps its old contents.
			int id = int.Parse(m_children[i].name);
			for(int p = 0; p < GameMain.GetInstance().Me.m_huangziList.Count; p++)
			{
				if(id == GameMain.GetInstance().Me.m_huangziList[p].id)
				{
					m_children[i].GetComponent<UiSlotHuangzi>().SetInfo(GameMain.GetInstance().Me.m_huangziList[p]);
					break;
				}
			}
		}
	}
	//需求皇子
	public List<HuangZi> GetNeedData()
	{
		List<HuangZi> needHZ = new List<HuangZi>();
		needHZ.Clear();
		for(int i = 0; i < GameMain.GetInstance().Me.m_huangziList.Count; i++)
		{
			// A juewei of 0 marks a child with no rank yet.
			if(GameMain.GetInstance().Me.m_huangziList[i].juewei == 0)
			{
				needHZ.Add(GameMain.GetInstance().Me.m_huangziList[i]);
			}
		}
		return needHZ;
	}

    public void AskQuickPeiyang()
    {
        // curNum comes from the last SetCount; the summed huoliNum of eligible children picks the
        // path: above zero sends the quick request, zero clears targetHZID and opens selection
        // panel 6.
        int eatTime = 0;
        Debug.Log(curNum);
        if (curNum > 0)
        {
            List<HuangZi> mehz = IsCanPeiYang();
            if (mehz.Count > 0)
            {
                for (int i = 0; i < mehz.Count; i++)
                {
                    eatTime += mehz[i].huoliNum;
                }
                if (eatTime > 0)
                {
                    ToServer.GetInstance().AskQuickPeiYangHuangZi();
                }
                else
                {
                    instance.targetHZID = 0;
                    UIManager.Instance.ActiveSelectPanel(6, 1);
                }
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("等待皇子长大");
            }
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("暂无皇子培养");
        }      
    }

    private List<HuangZi> IsCanPeiYang()
    {
        List<HuangZi> hz = new List<HuangZi>();
        for (int i = 0; i < GameMain.GetInstance().Me.m_huangziList.Count; i++)
        {
            // Eligible means a bornTime of 0, a non-empty name and a level still below the limit
            // for its zhiziId, so adults are excluded.
            if (GameMain.GetInstance().Me.m_huangziList[i].bornTime == 0 && !GameMain.GetInstance().Me.m_huangziList[i].name.Equals(string.Empty)
                && GameMain.GetInstance().Me.m_huangziList[i].level < GameData.GetInstance().GetZiZhiLimitLevel(GameMain.GetInstance().Me.m_huangziList[i].zhiziId))
            {
                hz.Add(GameMain.GetInstance().Me.m_huangziList[i]);
            }
        }
        return hz;
    }

    /// <summary>
    /// 询问元宝加速
    /// </summary>
    /// <param name="btn"></param>
    public void AskAcc(GameObject btn)
    {
        // Removes the open message box first; consumeGold must be set before this handler runs.
        GameObject.Destroy(GameObject.FindObjectOfType<UIMsgTipBox>().gameObject);
        if (GameMain.GetInstance().Me.m_Gold >= consumeGold)
        {
            ToServer.GetInstance().AskAccelerate(6, 0);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("元宝不足");
        }
    }

    /// <summary>
    /// 再次请求拓建
    /// </summary>
    public void AskKuoJian()
    {
        kuojianPanel.SetActive(false);
        ToServer.GetInstance().AskKuoJian(6, 0);
    }

    public void AskQuMing(GameObject btn)
    {
        // Empty input only shows a message; the pop-up closes either way, and target is cleared
        // only after a request is sent.
        if (!m_input.GetComponent<UIInput>().value.Equals(string.Empty))
        {
            ToServer.GetInstance().AskQuMing(m_input.GetComponent<UIInput>().value, target);
            target = 0;
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("请输入信息");
        }
        quMingPanel.SetActive(false);

    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    /// <param name="btn"></param>
    public void ClosePanel(GameObject btn)
    {
        // Hides the button's direct parent, so btn_close must sit directly under the pop-up root.
        btn.transform.parent.gameObject.SetActive(false);
    }

    #endregion
}
