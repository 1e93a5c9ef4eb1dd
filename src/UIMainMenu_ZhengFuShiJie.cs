/*
 * Runs a panel whose four sub-panels (taofa, zhengzhan, attack, level) the Active methods switch
 * between, plus a map panel that ActiveWorldMap shows. Init initializes each sub-panel once, and
 * OnActivePanel fills the gold label and sex sprite through mainManage. Several Ask methods only
 * send a server request or open another panel. ActiveAttackPanel reads a button's background
 * sprite to decide whether a level can be entered, then builds a three-part level id for the
 * attack panel.
 */
using System;
using UnityEngine;

public class UIMainMenu_ZhengFuShiJie : UIGamePanelBase
{

    public static UIMainMenu_ZhengFuShiJie Instance;
    public static GameObject zfsjPanel;
    public UILabel m_gold;
    public UISprite m_sex;

    public UIGamePanelBase taofaPanel;
    public UIGamePanelBase zhengzhanPanel;
    public UIGamePanelBase attackPanel;
    public UIGamePanelBase levelPanel;

    public GameObject sjdtPanel;

    void Start()
    {
    }

    void Update()
    {
    }

    public override void Init()
    {
        Instance = this;
        zfsjPanel = this.gameObject;

        taofaPanel.Init();
        zhengzhanPanel.Init();
        attackPanel.Init();
        levelPanel.Init();
    }

    public override void OnActivePanel()
    {
        mainManage.Instance.SetMainInfo(m_gold);
        mainManage.Instance.SetSexInfo(m_sex);
    }

    public void AskLevelInfo()
    {
        ToServer.GetInstance().AskCityUnlockInfo();
    }

    public void ActiveNp()
    {
        UIManager.Instance.ActiveNationalPowerPanal();
    }

    /// <summary>
    /// Hides the other three sub-panels, shows the level panel and then runs its OnActivePanel.
    /// </summary>
    public void ActiveLevelPanel()
    {
        taofaPanel.gameObject.SetActive(false);
        zhengzhanPanel.gameObject.SetActive(false);
        attackPanel.gameObject.SetActive(false);

        levelPanel.gameObject.SetActive(true);
        levelPanel.OnActivePanel();
    }

    public void ActiveWorldMap()
    {
        sjdtPanel.gameObject.SetActive(true);
    }

    public void AskTaofazhan()
    {
        // With isNextOpen false, no request is sent and a message box appears instead.
        if (!UIManager.isNextOpen)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("下版本开放");
        }
        else
        {
            ToServer.GetInstance().AskTaFaZhanUnlockInfo();
        }
    }

    public void ActiveTaoFaZhanPanel()
    {
        levelPanel.gameObject.SetActive(false);
        zhengzhanPanel.gameObject.SetActive(false);
        attackPanel.gameObject.SetActive(false);

        taofaPanel.gameObject.SetActive(true);
        taofaPanel.OnActivePanel();
    }

    public void AskPangHangInfo()
    {
        ToServer.GetInstance().AskPaihangbangData((int)CheckMsgVersion.CMV_Rank);
    }

    public void ActiveZhengZhanPangPanel()
    {
        taofaPanel.gameObject.SetActive(false);
        attackPanel.gameObject.SetActive(false);

        zhengzhanPanel.gameObject.SetActive(true);
        zhengzhanPanel.OnActivePanel();
    }

    public void ActiveAttackPanel(GameObject button)
    {
        // The button's Background sprite encodes its state: zhandou and zhandou_1 can be entered,
        // zhandou_2 shows the locked message, and any other name does nothing.
        if (button.transform.Find("Background").GetComponent<UISprite>().spriteName == "zhandou" ||
            button.transform.Find("Background").GetComponent<UISprite>().spriteName == "zhandou_1")
        {
            // Zero m_solider blocks entry with a message.
            if (GameMain.GetInstance().Me.m_nationalPower.m_solider == 0)
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("请去征兵");
            }
            else
            {
                zhengzhanPanel.gameObject.SetActive(false);
                taofaPanel.gameObject.SetActive(false);
                // The level id is GetCCid's value plus the button name: "3-2" and button "5" give
                // "3-2-5". It is stored on the attack panel and split into three ints for the
                // request, so every part must be numeric and there must be at least three.
                string cid = UIZFSJ_GuanKaPanel.Instance.GetCCid();
                cid = cid + "-" + button.name;
                attackPanel.GetComponent<UIZFSJ_AttackPanel>().levelId = cid;
                string[] ss = cid.Split('-');
                ToServer.GetInstance().AskLevelCompleteness(int.Parse(ss[0]), int.Parse(ss[1]), int.Parse(ss[2]));
            }
        }
        else if (button.transform.Find("Background").GetComponent<UISprite>().spriteName == "zhandou_2")
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("关卡未解锁");
        }
    }

    public void AskCZPanel()
    {
        UIManager.Instance.ActiveChongZhiPanel();
    }

    public void ClosePanel(GameObject btnx)
    {
        btnx.transform.parent.gameObject.SetActive(false);
    }

    public void Leave()
    {
        // Sends the same unlock request as the ZhenBaoGe panel's Leave, then returns to the main3
        // panel and destroys this one.
        string newopen = (int)UnLockType.ULT_LingDi + "|" + (int)UnLockType.ULT_ZhaoJi + "|" + (int)UnLockType.ULT_GongCeng + "|" + (int)UnLockType.ULT_FeiZi;
        ToServer.GetInstance().AskUnLockInfo(0, newopen, UIManager.isNextOpen);

        UIManager.Instance.ActiveMain3Panel();
        Destroy(zfsjPanel);
    }
}
