/*
 * Shows three boards in one panel, of types JINBI, CHEN and KILL, each with its own view, grid,
 * row template and row pool. The Ask methods request a board through ToServer and highlight its
 * tab. The Show methods read the shared GameMain.m_PangDanInfo list, switch to their view and fill
 * rows with ranks starting at 1. Opening the panel hides all views and requests the JINBI board.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIYMLX_PangDan : UIGamePanelBase {
	public static UIYMLX_PangDan Instance;
	public static GameObject pdPanel;
	public GameObject jifenView;
	public UILabel my_zhi;
	public UILabel my_pm;
	public GameObject jishaView;
	public UILabel last_killer;
	public GameObject mcView;
	public UILabel my_mc_pm;

	public GameObject jifenGrid;
	public GameObject jishaGrid;
	public GameObject mcGrid;
	public GameObject m_templateThree;
	public GameObject m_templateJs;
	public GameObject m_templateThour;

	/// <summary>
	/// Row pools per board; rows are reused across requests and surplus rows are hidden.
	/// </summary>
	List<GameObject> m_jfObjs;
	List<GameObject> m_jsObjs;
	List<GameObject> m_mcObjs;
	/// <summary>
	/// Tab buttons: index 0 for AskJiFenPang, 1 for AskMingChenPang, 2 for AskJiShaPang.
	/// </summary>
	public GameObject[] m_btns;

	[HideInInspector]
	public int curjfValue;

	void Start () 
	{
		
	}
	
	void Update () 
	{
	
	}

    public override void Init()
    {
        Instance = this;
        pdPanel = this.gameObject;
        m_jfObjs = new List<GameObject>();
        m_jsObjs = new List<GameObject>();
        m_mcObjs = new List<GameObject>();
       
    }

    public override void OnActivePanel()
    {
        jifenView.SetActive(false);
        jishaView.SetActive(false);
        mcView.SetActive(false);
        AskJiFenPang();
    }

    /// <summary>
    /// 请求积分榜
    /// </summary>
    public void AskJiFenPang()
    {
        // Only sends the request and highlights tab 0; the board itself is drawn by ShowJiFenPang.
        ToServer.GetInstance().AskPaihangbangData((int)PHB_TYPE.JINBI);
        SelectBtn(m_btns[0]);
    }

    /// <summary>
    /// 显示积分榜
    /// </summary>
    public void ShowJiFenPang()
    {
        jifenView.SetActive(true);
        jishaView.SetActive(false);
        mcView.SetActive(false);
        // The template is hidden first, so clones start inactive and each is activated after
        // Instantiate; repositionNow makes the grid lay out the new row.
        m_templateThree.SetActive(false);
        // Fewer rows than entries: refresh every row, then clone one per extra entry; otherwise
        // refresh one row per entry and hide the rest. E.g. 5 rows and 8 entries keeps 5 and adds
        // rows 6 to 8.
        if (m_jfObjs.Count <= GameMain.GetInstance().m_PangDanInfo.Count)
        {
            for (int i = 0; i < m_jfObjs.Count; i++)
            {
                m_jfObjs[i].GetComponent<UiSlotPd>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_jfObjs[i].SetActive(true);
            }
            for (int i = m_jfObjs.Count; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                GameObject item = Instantiate(m_templateThree.gameObject) as GameObject;
                item.transform.parent = jifenGrid.GetComponent<UIGrid>().transform;
                item.transform.localScale = Vector3.one;
                item.SetActive(true);
                jifenGrid.GetComponent<UIGrid>().repositionNow = true;
                item.gameObject.name = string.Empty + (i + 1);
                item.GetComponent<UiSlotPd>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_jfObjs.Add(item);
            }
        }
        else
        {
            for (int i = 0; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                m_jfObjs[i].GetComponent<UiSlotPd>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_jfObjs[i].SetActive(true);
            }
            for (int i = GameMain.GetInstance().m_PangDanInfo.Count; i < m_jfObjs.Count; i++)
            {
                m_jfObjs[i].SetActive(false);
            }
        }
        my_zhi.text = string.Empty + curjfValue;
        int mpm = GameMain.GetInstance().GetMyPaiMing();
        // A rank of 0 from GetMyPaiMing is shown as 100+.
        if (mpm == 0)
            my_pm.text = "100+";
        else
            my_pm.text = string.Empty + mpm;
    }

    /// <summary>
    /// 显示击杀
    /// </summary>
    public void ShowJiShaPang()
    {
        jifenView.SetActive(false);
        jishaView.SetActive(true);
        mcView.SetActive(false);
        m_templateJs.SetActive(false);
        if (m_jsObjs.Count <= GameMain.GetInstance().m_PangDanInfo.Count)
        {
            for (int i = 0; i < m_jsObjs.Count; i++)
            {
                m_jsObjs[i].GetComponent<UiSlotPd>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_jsObjs[i].SetActive(true);
            }
            for (int i = m_jsObjs.Count; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                GameObject item = Instantiate(m_templateJs.gameObject) as GameObject;
                item.transform.parent = jishaGrid.GetComponent<UIGrid>().transform;
                item.transform.localScale = Vector3.one;
                item.SetActive(true);
                jishaGrid.GetComponent<UIGrid>().repositionNow = true;
                item.gameObject.name = string.Empty + (i + 1);
                item.GetComponent<UiSlotPd>().SetInfo(i+1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_jsObjs.Add(item);
            }
        }
        else
        {
            for (int i = 0; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                m_jsObjs[i].GetComponent<UiSlotPd>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_jsObjs[i].SetActive(true);
            }
            for (int i = GameMain.GetInstance().m_PangDanInfo.Count; i < m_jsObjs.Count; i++)
            {
                m_jsObjs[i].SetActive(false);
            }
        }
        // The first comma field of the first entry is shown as the last killer; the label stays
        // hidden when the list is empty.
        last_killer.gameObject.SetActive(false);
        if (GameMain.GetInstance().m_PangDanInfo.Count > 0)
        {
            string[] temp = GameMain.GetInstance().m_PangDanInfo[0].Split(',');
            last_killer.text = "上次击杀者：  " + temp[0];
            last_killer.gameObject.SetActive(true);
        }
    }

    public void ShowMingChenPang()
    {
        jifenView.SetActive(false);
        jishaView.SetActive(false);
        mcView.SetActive(true);
        m_templateThour.SetActive(false);
        // Same pooling as the other boards, but rows use UiSlotPdThour and take 36 as a third
        // argument.
        if (m_mcObjs.Count <= GameMain.GetInstance().m_PangDanInfo.Count)
        {
            for (int i = 0; i < m_mcObjs.Count; i++)
            {
                m_mcObjs[i].GetComponent<UiSlotPdThour>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i], 36);
                m_mcObjs[i].SetActive(true);
            }
            for (int i = m_mcObjs.Count; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                GameObject item = Instantiate(m_templateThour.gameObject) as GameObject;
                item.transform.parent = mcGrid.GetComponent<UIGrid>().transform;
                item.transform.localScale = Vector3.one;
                item.SetActive(true);
                mcGrid.GetComponent<UIGrid>().repositionNow = true;
                item.gameObject.name = string.Empty + (i + 1);
                item.GetComponent<UiSlotPdThour>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i], 36);
                m_mcObjs.Add(item);
            }
        }
        else
        {
            for (int i = 0; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                m_mcObjs[i].GetComponent<UiSlotPdThour>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i], 36);
                m_mcObjs[i].SetActive(true);
            }
            for (int i = GameMain.GetInstance().m_PangDanInfo.Count; i < m_mcObjs.Count; i++)
            {
                m_mcObjs[i].SetActive(false);
            }
        }
        int mpm = GameMain.GetInstance().GetMyPaiMing();
        if (mpm == 0)
            my_mc_pm.text = "100+";
        else
            my_mc_pm.text = string.Empty + mpm;
    }
    /// <summary>
    /// 请求击杀榜
    /// </summary>
    public void AskJiShaPang()
    {
        ToServer.GetInstance().AskPaihangbangData((int)PHB_TYPE.KILL); 
        SelectBtn(m_btns[2]);
    }

    /// <summary>
    /// 请求名臣榜
    /// </summary>
    public void AskMingChenPang()
    {
        ToServer.GetInstance().AskPaihangbangData((int)PHB_TYPE.CHEN); 
        SelectBtn(m_btns[1]);
    }

    /// <summary>
    /// 切换按钮背景
    /// </summary>
    /// <param name="btn"></param>
    public void SelectBtn(GameObject btn)
    {
        // Every tab is reset to Background1, then the chosen one switches to Background2; each
        // button needs both children under those names.
        for (int i = 0; i < m_btns.Length; i++)
        {
            m_btns[i].transform.Find("Background2").gameObject.SetActive(false);
            m_btns[i].transform.Find("Background1").gameObject.SetActive(true);
        }
        btn.transform.Find("Background1").gameObject.SetActive(false);
        btn.transform.Find("Background2").gameObject.SetActive(true);
    }
}
