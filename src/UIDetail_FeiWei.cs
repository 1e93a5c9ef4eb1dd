/*
 * Detail panel for one consort's rank. SetDetailInfo finds the consort by headId in the player's
 * list and fills in her rank sprite, head icon, intimacy, maid count against the rank limit, study
 * count, charm, and etiquette progress toward the next rank. It stores her in m_feiziInfo, which
 * AskUpStatus and AskStudy then act on, so it must run before them. Those actions either send a
 * ToServer request or show the tip. Update hides a visible tip after about three seconds.
 */
using UnityEngine;
public class UIDetail_FeiWei : UIGamePanelBase {

    public static UIDetail_FeiWei Instance;
    public static GameObject fwDetailPanel;

    public UISprite status;
    public UISprite feizi_head;
    public UILabel qinmidu;
    public UILabel liyi_value;
    public UILabel meili_value;
    public UILabel maid_value;
    public UILabel studyCount;
    public UISlider jindu;

    public UISprite tip;
    public GameObject btn_jf;

    /// <summary>
    /// Seconds collected toward the next whole second while the tip is visible.
    /// </summary>
    private float down = 0;
    /// <summary>
    /// Whole seconds left before the tip hides itself; set back to 3 each time it closes.
    /// </summary>
    int startTime = 3;
    private FeiZi m_feiziInfo;

	// Use this for initialization
	void Start () {
        tip.gameObject.SetActive(false);	
	}
	
	// Update is called once per frame
	void Update () {
        if (tip.gameObject.activeSelf)
        {
            down += Time.deltaTime;
            if (down >= 1)
            {
                // Subtracting one instead of zeroing keeps the spare time, so 1.02 leaves 0.02.
                down--;
                startTime--;
            }
            if (startTime <= 0)
            {
                startTime = 3;
                down = 0;
                tip.gameObject.SetActive(false);
            }
        }
	}
    public override void Init()
    {
        Instance = this;
        fwDetailPanel = gameObject;
    }

    public override void OnActivePanel()
    {
    }
    /// <summary>
    /// 设置详情信息
    /// </summary>
    public void SetDetailInfo(string headId)
    {
        FeiZi targetFeizi = null;
        for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count;i++ )
        {
            if (headId == GameMain.GetInstance().Me.m_feiziList[i].headId)
            {
                targetFeizi = GameMain.GetInstance().Me.m_feiziList[i];
                break;
            }
        }
        status.spriteName = targetFeizi.feiwei.ToString();
        string[] headIdStateArray = targetFeizi.headState.Split(',');
        // The head sprite is read back from UIManager.m_uiSprite after this call; the first
        // headState value selects the variant.
        UIManager.Instance.GetFeiZiHeadName(targetFeizi.headId + "", int.Parse(headIdStateArray[0]));
        feizi_head.atlas = UIManager.Instance.m_uiSprite.atlas;
        feizi_head.spriteName = UIManager.Instance.m_uiSprite.spriteName;

        qinmidu.text = targetFeizi.qinmidu.ToString();

        Status statusData = GameData.GetInstance().GetFeiZiStatus(targetFeizi.feiwei);
        maid_value.text = targetFeizi.GetMaidTotalNum().ToString() + "/" + statusData.limit;
        studyCount.text = targetFeizi.studyCount.ToString();
        meili_value.text = targetFeizi.meili.ToString() + "+" + statusData.reward1;
        // Promotion targets feiwei - 1, and feiwei 0 maps to record 9. For example, feiwei 4 reads
        // record 3's condition.
        int targetStatusId = 9;
        if (targetFeizi.feiwei != 0)
        {
            targetStatusId = targetFeizi.feiwei - 1;
        }
        Status targetStatus = GameData.GetInstance().GetFeiZiStatus(targetStatusId);
        liyi_value.text = "" + targetFeizi.liyizhi + "/" + targetStatus.condition;

        // For example, liyizhi 30 against condition 120 fills the bar to 0.25.
        jindu.value = targetFeizi.liyizhi*1.0f / targetStatus.condition;
        m_feiziInfo = targetFeizi;

        btn_jf.SetActive(true);
        // Rank 1 is the top, so the promote button is hidden for it.
        if (targetFeizi.feiwei == 1)
        {
            btn_jf.SetActive(false);
        }
    }
    /// <summary>
    ///  请求升级为上一位后妃
    /// </summary>
    public void AskUpStatus()
    {
        // The condition read here is from the next rank's record, matching what SetDetailInfo shows.
        Status targetStatus = GameData.GetInstance().GetFeiZiStatus(m_feiziInfo.feiwei != 0 ? m_feiziInfo.feiwei - 1 : 9);
        //妃子数量
        int state1 = 0;
        int state2 = 0;
        // Counts current holders of ranks 1 and 2, which have seat limits checked below.
        for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count;i++ )
        {
            if (GameMain.GetInstance().Me.m_feiziList[i].feiwei == 1)
            {
                state1++;
            }
            else if (GameMain.GetInstance().Me.m_feiziList[i].feiwei == 2)
            {
                state2++;
            }
        }
        if (m_feiziInfo.feiwei == 1)
        {
            ShowTip("你已是后宫第一人");
            return;
        }
        else if (m_feiziInfo.feiwei - 1 == 2 || m_feiziInfo.feiwei - 1 == 1)
        {
            // Rank 2 takes at most two consorts and rank 1 takes one. For example, promoting from
            // rank 3 needs fewer than two consorts at rank 2 now.
            if ((m_feiziInfo.feiwei - 1 == 2 && state2 < 2) || (m_feiziInfo.feiwei - 1 == 1 && state1 < 1))
            {

                if (m_feiziInfo.liyizhi >= targetStatus.condition)
                {
                    ToServer.GetInstance().AskFeiZiToUp(m_feiziInfo.id);
                }
                else
                {
                    tip.gameObject.SetActive(true);
                }
            }
            else
            {
                ShowTip("上位人数已满");
                return;
            }
        }
        else
        {
            Debug.Log(targetStatus.condition);
            // Ranks other than 1 and 2 have no seat limit; only the etiquette value against the
            // target condition is checked.
            if (m_feiziInfo.liyizhi >= targetStatus.condition)
            {
                ToServer.GetInstance().AskFeiZiToUp(m_feiziInfo.id);
            }
            else
            {
                ShowTip("礼仪值不足");
            }
        }
    }
    /// <summary>
    ///  习礼
    /// </summary>
    public void AskStudy()
    {
        // A count of zero or below shows a tip instead of sending a study request.
        if (m_feiziInfo.studyCount > 0)
        {
            ToServer.GetInstance().AskFeiZiStudy(m_feiziInfo.id);
        }
        else
        {
            ShowTip("习礼次数已用完");
        }   
    }
    /// <summary>
    /// 显示提示
    /// </summary>
    /// <param name="msg"></param>
    public void ShowTip(string msg)
    {
        // Expects a child named "txt_msg" with a UILabel under the tip sprite.
        tip.gameObject.transform.Find("txt_msg").GetComponent<UILabel>().text = msg;
        tip.gameObject.SetActive(true);
    }
    public void ClosePanel(GameObject mObject)
    {
        // Hides the button's parent, not the button itself.
        mObject.transform.parent.gameObject.SetActive(false);
    }
}
