/*
 * Lists one slot per maid of a chosen consort for a task, then asks the server to grant that
 * task's reward. UpdateList fits a pool of slot objects to the consort's maid count, and
 * SetLeijiValue copies leijiValue into total_reward. AskFeiZiGainReward sends the claim, hides the
 * panel and reselects the hall button, so the next task request goes out. The slot index is copied
 * from UIHG_JTD_WeiRenPanel in UpdateList, so that panel's index must be set before the list is
 * built.
 */
using UnityEngine;

public class UIHG_JTD_ChaYue : UIGamePanelBase {

    public static UIHG_JTD_ChaYue Instance;
    public static GameObject chayuePanel;

    public UILabel total_reward;

    public GameObject m_template;

    [HideInInspector]
    public int leijiValue;
    [HideInInspector]
    public int fzID;
    [HideInInspector]
    public int tId;

    /// <summary>
    /// Slot objects kept across calls; UpdateList reuses them, adds to them and hides the surplus,
    /// and never destroys any.
    /// </summary>
    private System.Collections.Generic.List<GameObject> m_objs;
    [HideInInspector]
    public int index;
    #region --------Obj事件-------
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    #endregion
    #region --------UI逻辑-------

    public override void Init()
    {
        Instance = this;
        chayuePanel = gameObject;

        m_objs = new System.Collections.Generic.List<GameObject>();

    }

    public override void OnActivePanel()
    {
    }

    public void SetLeijiValue(){
        total_reward.text = leijiValue.ToString ();
    }

    /// <summary>
    /// Slots are named and numbered from 1. With 3 pooled slots and 5 maids, the first branch
    /// refreshes 3 and adds 2 from the template. With 5 pooled and 3 maids, the else branch
    /// refreshes 3 and hides 2. If the consort is not found, nothing changes except the stored ids
    /// and index.
    /// </summary>
    public void UpdateList(int feiziId,int taskID)
    {
        // The template is hidden on every call, so only the pooled slots are seen.
        m_template.SetActive(false);
        fzID = feiziId;
        tId = taskID;
        index = UIHG_JTD_WeiRenPanel.instance.index;
        FeiZi mFeiZi = GameMain.GetInstance().Me.GetMyFeiZi(feiziId);
        if (mFeiZi != null)
        {
            if (m_objs.Count <= mFeiZi.GetMaidTotalNum())
            {
                for (int i = 0; i < m_objs.Count; i++)
                {
                    m_objs[i].gameObject.name = (i + 1).ToString();
                    m_objs[i].GetComponent<UiSlotChaYue>().SetInfo(i + 1,mFeiZi, taskID);
                    m_objs[i].SetActive(true);
                }
                for (int i = m_objs.Count; i < mFeiZi.GetMaidTotalNum(); i++)
                {
                    GameObject mObj = UIManager.Instance.AddItem2Grid(m_template);
                    mObj.gameObject.name = (i + 1).ToString();
                    mObj.GetComponent<UiSlotChaYue>().SetInfo(i + 1,mFeiZi, taskID);
                    m_objs.Add(mObj);
                }
            }
            else
            {

                for (int i = 0; i < mFeiZi.GetMaidTotalNum(); i++)
                {
                    m_objs[i].gameObject.name = (i + 1).ToString();
                    m_objs[i].GetComponent<UiSlotChaYue>().SetInfo(i + 1,mFeiZi, taskID);
                    m_objs[i].SetActive(true);
                }
                for (int i = mFeiZi.GetMaidTotalNum(); i < m_objs.Count; i++)
                {
                    m_objs[i].SetActive(false);
                }
            }
        }
    }

    //询问领取年终奖
    public void AskFeiZiGainReward()
    {
        // The server takes the slot numbered from 1, hence index+1. The same index then picks the
        // hall button to reselect.
        ToServer.GetInstance().AskFeiZiGainReward(fzID, tId,index+1);
        gameObject.SetActive(false);
        //领完奖自动开始下一个任务
        UIHG_JiaoTaiDianPanel.instance. selectButton(UIHG_JiaoTaiDianPanel.instance.m_btns[index]);
    }

    #endregion
}
