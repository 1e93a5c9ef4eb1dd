/*
 * Runs the message screen, with a message list, an announcement view and a redeem-code box. Init
 * must run first to allocate the lists. OnActivePanel then opens the message list, which fills
 * pooled rows from m_infoList, cloning the hidden template when more rows are needed. The
 * announcement view shows UIManager's announcement text, and the redeem action checks that a code
 * was typed in.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIMainMenu_Message : UIGamePanelBase {

    public static UIMainMenu_Message Instance;
    public static GameObject messagePanel;
    public UILabel msgNum;
    public GameObject msgPanel;         //消息界面
    public GameObject gonggaoPanel;     //公告界面
    public UILabel gg_context;
    public GameObject cdKeyPanel;
    public GameObject m_template;
    private List<GameObject> m_msgObjs;
    public UIInput m_input;
    [HideInInspector]
    public List<string> m_infoList;
    [HideInInspector]
    public int wdNum = 0;

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    public override void Init() {
        Instance = this;
        messagePanel = this.gameObject;
        //Alloc memory
        m_msgObjs = new List<GameObject>();
        m_infoList = new List<string>();
    }

    public override void OnActivePanel() {
        ShowMsgPanel();
    }

    public void ShowMsgPanel() {
        gonggaoPanel.SetActive(false);
        cdKeyPanel.SetActive(false);
        msgPanel.SetActive(true);
        m_template.SetActive(false);
        UpdateMessage();
    }

    public void UpdateMessage() {
        //update the data
        wdNum = 0;
        // Pooled rows are reused, and extra infos get new rows cloned from m_template and named by
        // their 1-based position. When there are more rows than infos, the extra rows are hidden.
        if (m_msgObjs.Count < m_infoList.Count) {
            for (int i = 0; i < m_msgObjs.Count; i++) {
                m_msgObjs[i].gameObject.name = "" + (i + 1);
                m_msgObjs[i].GetComponent<UiSlotGfMsg>().SetInfo(m_infoList[i]);
                m_msgObjs[i].SetActive(true);
            }
            for (int i = m_msgObjs.Count; i < m_infoList.Count; i++) {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.gameObject.name = "" + (i + 1);
                obj.GetComponent<UiSlotGfMsg>().SetInfo(m_infoList[i]);
                m_msgObjs.Add(obj);
            }
        }
        else {
            for (int i = 0; i < m_infoList.Count; i++) {
                m_msgObjs[i].gameObject.name = "" + (i + 1);
                m_msgObjs[i].GetComponent<UiSlotGfMsg>().SetInfo(m_infoList[i]);
                m_msgObjs[i].SetActive(true);
            }
            for (int i = m_infoList.Count; i < m_msgObjs.Count; i++) {
                m_msgObjs[i].SetActive(false);
            }
        }

        // Shows wdNum against a fixed total of nine.
        msgNum.text = "" + wdNum + "/9";
    }

    public void ShowGongGaoPanel() {
        msgPanel.SetActive(false);
        gonggaoPanel.SetActive(true);
        gg_context.text = "暂无公告";
        // An empty announcement string keeps the placeholder text.
        if (!"".Equals(UIManager.Instance.gonggao)) {
            gg_context.text = UIManager.Instance.gonggao;
        }
    }

    public void ShowKeyPanel() {
        cdKeyPanel.SetActive(true);
    }

    public void ClosePanel(GameObject btn) {
        // Closes the popup by hiding the clicked button's parent, so the button must be a direct
        // child of the popup root.
        btn.transform.parent.gameObject.SetActive(false);
    }

    public void AskDuihuan() {
        //guard    
        if (m_input.GetComponent<UIInput>().value.Equals("")) {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("请输入兑换码");
            return;
        }
    }
}
