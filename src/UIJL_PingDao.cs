/*
 * Runs a chat channel view. It asks the server for the current channel's messages on activation,
 * on a channel change and about every ten seconds while active, then rebuilds a pooled list of
 * rows from m_cheatList. The input button's label serves as the message buffer and holds a fixed
 * placeholder text when empty, which SendInfo checks before sending. objName names the player that
 * the detail and block requests target.
 */
using UnityEngine;
using System.Collections.Generic;


public class UIJL_PingDao : UIGamePanelBase
{
    public static UIJL_PingDao Instance;
    public static GameObject pdPanel;

    public GameObject pidaoPanel;       //频道面板
    public GameObject infoPanel;        //聊天情报框

    public GameObject btn_channel;      //频道按钮
    public GameObject btn_input;        //信息编辑按钮
    public GameObject input_content;    //信息框
    public GameObject m_template;       //聊天模板

    public GameObject m_fuctionPanel;   //功能面板

    public GameObject m_detailInfo;     //详细信息
    public UILabel m_name;
    public UILabel m_npValue;
    public UILabel m_bus;
    public UILabel m_agr;
    public UILabel m_pol;
    public UILabel m_mol;
    public UILabel m_qmd;
    public UILabel m_zg;
    public UILabel m_sl;
    public UILabel m_id;
    public UILabel m_levelInfo;

    [HideInInspector]
    public List<CheatInfo> m_cheatList;
    [HideInInspector]
    public List<GameObject> m_objs;

    [HideInInspector]
    public int channelID = 1;    //频道ID
    [HideInInspector]
    public string objName;

    /// <summary>
    /// Seconds gathered since the last one-second tick; startTime counts down the ticks left before
    /// the next poll.
    /// </summary>
    private float cont;
    private int startTime = 10;

    void Start()
    {

    }

    void Update()
    {
        cont += Time.deltaTime;

        if (cont > 1.0f)
        {
            // Subtracting one instead of zeroing keeps the overshoot, so the ticks do not drift
            // with frame time.
            cont--;
            startTime--;
        }

        // After ten ticks the countdown restarts and the current channel is polled again; at 30
        // fps this is roughly every 300 frames.
        if (startTime <= 0)
        {
            startTime = 10;
            cont = 0;
            ToServer.GetInstance().AskFindMsg(channelID);

        }
    }

    public override void Init()
    {
        Instance = this;
        pdPanel = gameObject;
        m_cheatList = new List<CheatInfo>();
        m_objs = new List<GameObject>();

    }
    public override void OnActivePanel()
    {
        pidaoPanel.SetActive(false);
        infoPanel.SetActive(false);
        m_template.SetActive(false);
        ToServer.GetInstance().AskFindMsg(channelID);
        m_fuctionPanel.SetActive(false);
        m_detailInfo.SetActive(false);
    }

    public void ChooseChannel(GameObject btn)
    {
        // Only the three known button names change channelID. Any other name keeps the previous
        // channel but still requests messages and closes the channel panel.
        if (btn.name == "pindao1")
        {
            channelID = 1;
        }
        else if (btn.name == "pindao2")
        {
            channelID = 2;
        }
        else if (btn.name == "pindao3")
        {
            channelID = 3;
        }
        ToServer.GetInstance().AskFindMsg(channelID);
        pidaoPanel.SetActive(false);
    }

    public void ShowChannelPanel()
    {
        pidaoPanel.SetActive(true);
    }

    public void ShowInfoPanel()
    {
        // Seeds the editor with the current label text, which may be the placeholder.
        input_content.GetComponent<UIInput>().value = btn_input.GetComponentInChildren<UILabel>().text;
        infoPanel.SetActive(true);
    }

    public void ShowDetailPanel(PlayerAttribute mInfo)
    {
        CloseFuncPanel();
        m_detailInfo.SetActive(true);
        m_name.text = mInfo.name;
        m_bus.text = string.Empty + mInfo.busValue;
        m_agr.text = string.Empty + mInfo.agrValue;
        m_pol.text = string.Empty + mInfo.polValue;
        m_mol.text = string.Empty + mInfo.molValue;
        m_npValue.text = string.Empty + mInfo.npValue;
        m_qmd.text = string.Empty + mInfo.qmdValue;
        m_zg.text = string.Empty + mInfo.zhangong;
        m_sl.text = string.Empty + mInfo.slValue;
        m_id.text = string.Empty + mInfo.playerId;
        m_levelInfo.text = mInfo.levelInfo;
    }

    public void InfoConfirm()
    {
        btn_input.GetComponentInChildren<UILabel>().text = input_content.GetComponent<UIInput>().value;
        // An empty entry restores the placeholder, which SendInfo treats as no message.
        if (btn_input.GetComponentInChildren<UILabel>().text.Equals(string.Empty))
        {
            btn_input.GetComponentInChildren<UILabel>().text = "点击这里输入信息";
        }
        infoPanel.SetActive(false);
    }

    public void InfoReset()
    {
        input_content.GetComponent<UIInput>().value = string.Empty;
    }

    public void SendInfo()
    {
        string msgText = btn_input.GetComponentInChildren<UILabel>().text;

        if (msgText == "点击这里输入信息")
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("输入信息");
        }
        else if (channelID != 0)
        {
            ToServer.GetInstance().AskSendMsg(channelID, msgText);
            // The label is reset right after the request, whatever the server answers.
            btn_input.GetComponentInChildren<UILabel>().text = "点击这里输入信息";
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("请选择聊天频道");
        }
    }

    /// <summary>
    /// Fills rows so that row 0 shows the last entry of m_cheatList and each later row shows the
    /// entry before it. An empty pool gets one new row per entry. A pool no larger than the list is
    /// refilled and then extended. A larger pool is all hidden and only its first Count rows are
    /// refilled.
    /// </summary>
    public void UpdateMsgList()
    {
        int objCount = m_template.transform.parent.childCount;

        if (m_objs.Count == 0)
        {
            for (int i = m_cheatList.Count - 1; i >= 0; i--)
            {
                GameObject tmp = UIManager.Instance.AddItem2Grid(m_template, false);
                // New rows are named by 1-based list index; with 3 entries, rows are created for i
                // = 2, 1, 0 and named "3", "2", "1".
                tmp.gameObject.name = (i + 1).ToString();
                tmp.GetComponent<UiSlotCheatItem>().SetInfo(m_cheatList[i]);
                m_objs.Add(tmp);
            }
        }
        else if (m_objs.Count <= m_cheatList.Count)
        {
            int index = m_cheatList.Count - 1;
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotCheatItem>().SetInfo(m_cheatList[index]);
                m_objs[i].SetActive(true);
                index--;
            }
            // index carries on from the refill loop, so added rows take the remaining earlier
            // entries; with 2 rows and 5 entries, the reused rows show entries 4 and 3 and new
            // rows show 2, 1 and 0.
            for (int i = m_objs.Count; i < m_cheatList.Count; i++)
            {
                GameObject tmp = UIManager.Instance.AddItem2Grid(m_template, false);
                tmp.gameObject.name = (i + 1).ToString();
                tmp.GetComponent<UiSlotCheatItem>().SetInfo(m_cheatList[index]);
                index--;
                m_objs.Add(tmp);
            }
        }
        else
        {
            // Hiding every row first keeps the rows past the new count hidden after the refill.
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }
            if (m_cheatList.Count != 0)
            {
                int index = m_cheatList.Count - 1;
                for (int i = 0; i < m_cheatList.Count; i++)
                {
                    m_objs[i].GetComponent<UiSlotCheatItem>().SetInfo(m_cheatList[index]);
                    m_objs[i].SetActive(true);
                    index--;
                }
            }
        }
        m_template.SetActive(false);
        UpdatePosition();
    }

    /// <summary>
    /// Stacks rows downward: each row is placed below the previous one by that row's height, and
    /// row 0 keeps its position. Row 0 at y 0 with height 40 puts row 1 at y -40. Hidden rows are
    /// placed too.
    /// </summary>
    public void UpdatePosition()
    {
        for (int i = 1; i < m_objs.Count; i++)
        {
            Vector3 pos = m_objs[i - 1].transform.localPosition;
            int height = m_objs[i - 1].GetComponent<UiSlotCheatItem>().height;
            m_objs[i].transform.localPosition = new Vector3(pos.x, pos.y - height, pos.z);
        }
    }

    public void AskDetailInfo()
    {
        ToServer.GetInstance().AskPlayerInfo(objName);
    }

    public void AskPingBi(GameObject btn)
    {
        // Closes the confirmation box before sending the block request for objName.
        Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        ToServer.GetInstance().AskPlayerPB(objName);
    }

    public void AskPinBi()
    {
        UIManager.Instance.ActiveMsgBox();
        // AskPingBi is passed as the box's confirm callback, so the block request goes out only
        // after the player confirms.
        FindObjectOfType<UIMsgTipBox>().SetDriectInfo("屏蔽该玩家消息？\n\n 提示：                                   \n\n1、屏蔽后无法看到该玩家的消息\n\n2、设置中屏蔽列表可取消屏蔽   ", AskPingBi);
    }

    public void AskJuBao()
    {
        UIManager.Instance.ActiveMsgBox();
        // Shows a tip only; no report request is sent.
        FindObjectOfType<UIMsgTipBox>().SetInfo("此功能为开放");
    }

    public void CloseFuncPanel()
    {
        m_fuctionPanel.SetActive(false);
    }
}
