/*
 * Hosts a tab set of task sub-panels. Init stores static references and initialises each child
 * panel. Each activation requests task data from the server, highlights the first tab, may show a
 * one-time mask and lights tabs from a comma list. Tab handlers go through ActiveChildPanel, which
 * hides all children before showing and activating one. SetBtnState reads
 * UIMainMenu_JinLuanDian.Instance.taskInfo, so that string must hold at least one entry per
 * button.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIJLD_RenWu : UIGamePanelBase
{
    public static UIJLD_RenWu Instance;
    public static GameObject rwPanel;
    public UIGamePanelBase[] m_Panels;
    public GameObject[] m_buttons;
    public GameObject mk;
    [HideInInspector]
    public List<string> list;

    void Start()
    {

    }

    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        rwPanel = gameObject;
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].Init();
        }
        list = new List<string>();



    }
    public override void OnActivePanel()
    {
        AskZhuXianTask();
        // Only the first tab's highlight is set here; no child panel is activated, so the visible
        // child stays whichever was shown last.
        SelectBtn(m_buttons[0]);

        mk.SetActive(false);
        // The mask shows only while ClickOnRw is false, which CloseMask changes, and isFirst is
        // set.
        if (!UIManager.Instance.ClickOnRw && UIManager.Instance.isFirst)
        {
            mk.SetActive(true);
        }
        SetBtnState();
    }
    public void SetBtnState()
    {
        string[] infos = UIMainMenu_JinLuanDian.Instance.taskInfo.Split(',');

        for (int i = 0; i < m_buttons.Length; i++)
        {

            m_buttons[i].transform.Find("light").gameObject.SetActive(false);
            // Entry i drives button i; for example "1,0,0,1" lights buttons 0 and 3. A missing or
            // non-numeric entry makes int.Parse throw.
            if (int.Parse(infos[i]) == 1)
            {
                m_buttons[i].transform.Find("light").gameObject.SetActive(true);
            }
        }
    }
    public void CloseMask()
    {
        mk.SetActive(false);
        UIManager.Instance.ClickOnRw = true;

    }
    public void SelectBtn(GameObject btn)
    {
        for (int i = 0; i < m_buttons.Length; i++)
        {
            m_buttons[i].transform.Find("mask").gameObject.SetActive(true);
        }
        // Every mask is turned on first, so only the given button ends up unmasked.
        btn.transform.Find("mask").gameObject.SetActive(false);
    }

    void ActiveChildPanel(GameObject mPanel)
    {
        for (int i = 0; i < m_Panels.Length; i++)
        {
            m_Panels[i].gameObject.SetActive(false);
        }

        // The panel is activated before OnActivePanel runs, so that handler sees its GameObject
        // active.
        mPanel.SetActive(true);
        mPanel.GetComponent<UIGamePanelBase>().OnActivePanel();

    }

    public void ActiveRenWuForDay()
    {
        ActiveChildPanel(UIJLD_RW_Day.dayPanel);
    }

    public void ActiveRenWuForMingChen()
    {
        ActiveChildPanel(UIJLD_RW_MingChen.mingchenPanel);
    }

    public void ActiveRenWuForFeiZi()
    {
        ActiveChildPanel(UIJLD_RW_FeiZi.feiziPanel);
    }

    public void ActiveRenWuForZhuXian()
    {
        ActiveChildPanel(UIJLD_RW_ZhuXian.zhuxianPanel);
    }
   


    public void AskZhuXianTask()
    {
        ToServer.GetInstance().AskGetGameInfo();
        // Also requests general game info before the task list, which the other Ask methods do
        // not.
        ToServer.GetInstance().AskMainTaskInfo(4);
    }

    public void AskMeiNvTask()
    {
        ToServer.GetInstance().AskMainTaskInfo(1);
    }

    public void AskMingChenTask()
    {
        ToServer.GetInstance().AskMainTaskInfo(2);
    }

    public void AskDayTask()
    {
        ToServer.GetInstance().AskMainTaskInfo(3);
    }
}
