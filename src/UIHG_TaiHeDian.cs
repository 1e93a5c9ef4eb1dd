/*
 * Hosts a tabbed container. Init registers the static handles and initialises each child panel in
 * m_Panels. OnActivePanel hides every child, asks the server for this player's data and highlights
 * the first tab. The Active… methods then show one child at a time, while SelectBtn marks the
 * matching tab in m_btns.
 */
using UnityEngine;

public class UIHG_TaiHeDian : UIGamePanelBase
{

    public static UIHG_TaiHeDian Instance;
    public static GameObject thdPanel;

    public GameObject[] m_btns;

    public UIGamePanelBase[] m_Panels;

    [HideInInspector]
    public int yqhNum;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Sets the statics other classes use to reach this panel, then calls Init once on each child.
    /// </summary>
    public override void Init()
    {
        Instance = this;
        thdPanel = this.gameObject;
        //欢宴界面
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].Init();
        }
    }


    public override void OnActivePanel()
    {

        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].gameObject.SetActive(false);
        }

        AskYhData();


        // Tab 0 is highlighted here, but every child panel stays hidden until one of the Active…
        // methods runs.
        SelectBtn(m_btns[0]);
    }

    /// <summary>
    /// 请求宴会数据
    /// </summary>
    public void AskYhData()
    {
        ToServer.GetInstance().AskMyYHData();
    }

    /// <summary>
    /// Each tab has two child sprites: Background2 marks the selected tab and Background1 the
    /// others. Every tab is reset first so that only the chosen one ends up flipped.
    /// </summary>
    public void SelectBtn(GameObject btn)
    {
        for (int i = 0; i < m_btns.Length; i++)
        {
            m_btns[i].transform.Find("Background2").gameObject.SetActive(false);
            m_btns[i].transform.Find("Background1").gameObject.SetActive(true);
        }

        btn.transform.Find("Background1").gameObject.SetActive(false);
        btn.transform.Find("Background2").gameObject.SetActive(true);
    }

    void ActiveChildPanel(GameObject mPanel)
    {
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].gameObject.SetActive(false);
        }
        mPanel.SetActive(true);
        // mPanel must carry a UIGamePanelBase component; its OnActivePanel runs after the object
        // is made visible.
        mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
    }

    public void ActiveYanHuiPanel()
    {
        SelectBtn(m_btns[0]);
        ActiveChildPanel(UIHG_THD_YanHui.yhPanel);
    }

    public void ActiveBangDanPanel()
    {
        ActiveChildPanel(UIHG_THD_BangDan.bdPanel);
    }

    public void ActiveDuiHuanPanel()
    {
        SelectBtn(m_btns[2]);
        ActiveChildPanel(UIHG_THD_DuiHuan.dhPanel);
    }

    public void AskBnagdanInfo()
    {
        // Tab 1 is highlighted when the request is sent; the request itself only passes 15 to the
        // server.
        SelectBtn(m_btns[1]);
        ToServer.GetInstance().AskPaihangbangData(15);
    }
}
