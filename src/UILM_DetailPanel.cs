/*
 * Hosts a detail screen whose sub-panels are listed in m_Panels, plus a separate detailMorePanel.
 * Init initialises each of them, and the Active* methods switch which sub-panel is showing. Each
 * Active* method reaches its target through a static GameObject that the target sets in its own
 * Init, so targets must be initialised before they are opened. Opening the screen also shows the
 * first entry of UIMainMenu_LianMeng.m_list, or hides those labels when the list is empty.
 */
using UnityEngine;

public class UILM_DetailPanel : UIGamePanelBase
{
    public static UILM_DetailPanel Instance;
    public static GameObject detailPanel;

    public UIGamePanelBase detailMorePanel;
    public UIGamePanelBase[] m_Panels;
    public UILabel last_name;
    public UILabel last_event;
    public GameObject btn_chakan;


    void Start()
    {

    }

    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        detailPanel = gameObject;

        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].Init();
        }

        detailMorePanel.Init();
    }

    public override void OnActivePanel()
    {
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].gameObject.SetActive(false);
        }

        detailMorePanel.OnActivePanel();

        // Entries are comma-separated: the first field fills last_name, and the second is parsed
        // as an int and turned into text by GetStr. Only element 0 is read.
        if (UIMainMenu_LianMeng.Instance.m_list.Count > 0)
        {
            string arry = UIMainMenu_LianMeng.Instance.m_list[0];
            string[] str = arry.Split(',');

            last_name.text = "君主：" + str[0];
            int num = int.Parse(str[1]);
            last_event.text = UIMainMenu_LianMeng.Instance.GetStr(num);
            last_event.gameObject.SetActive(true);
            last_name.gameObject.SetActive(true);
            btn_chakan.SetActive(true);
        }
        else
        {
            last_event.gameObject.SetActive(false);
            last_name.gameObject.SetActive(false);
            btn_chakan.SetActive(false);
        }
    }

    /// <summary>
    /// Hides every sub-panel first so only the target shows, then calls OnActivePanel on it; the
    /// target must carry a UIGamePanelBase component.
    /// </summary>
    private void ActivePanel(GameObject mPanel)
    {
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].gameObject.SetActive(false);
        }

        mPanel.SetActive(true);
        mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();
    }

    public void ActiveDetailItem()
    {
        detailMorePanel.gameObject.SetActive(true);
        detailMorePanel.GetComponent<UIGamePanelBase>().OnActivePanel();
    }

    public void ActiveLMMember()
    {
        ActivePanel(UILM_MemberPanel.memPanel);
    }

    public void ActiveLMManager()
    {
        ActivePanel(UILM_ManagerPanel.glPanel);
    }

    public void ActiveLMDuiHuan()
    {
        ActivePanel(UILM_DuiHuanPanel.dhPanel);
    }

    public void ActiveLMFuBen()
    {
        ActivePanel(UILM_FuBenPanel.fbPanel);
    }

    public void ActiveLMConstructForDay()
    {
        ActivePanel(UILM_ConstructForDay.cfdPanel);
    }

    public void ActiveLMCreateMiracle()
    {
        ActivePanel(UILM_CreateMiracle.cmPanel);
    }

    public void ShowExitLmTip()
    {
        UIManager.Instance.ActiveMsgBox();
        string temp = string.Empty;
        // The prompt depends on whether the player's position equals LMP_MENGZHU; either way,
        // confirming calls AskExitLM.
        if (UILM_MainPanel.Instance.selfInfo.position == (int)E_LMPosition.LMP_MENGZHU)
            temp = "您确定解散联盟吗？";
        else
            temp = "退出联盟将消耗50%的贡献点，您确定执行吗?";

        FindObjectOfType<UIMsgTipBox>().SetDriectInfo(temp, AskExitLM);
    }

    public void AskExitLM(GameObject BTN)
    {
        // The tip box is destroyed before the request goes out; the button argument is not used.
        Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        ToServer.GetInstance().AskExitLM();
    }
}
