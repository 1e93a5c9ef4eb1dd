/*
 * Shows the one main-line task named by taskID: its title, progress against a limit, up to four
 * reward icons, and either a claim button or a go button. SetTaskInfo reads the TaskInfo from
 * GameData; it runs on every activation, and in Start when taskID is positive. AskQianWang opens
 * the screen that fits the task's valueType. AskGetAward asks the server for the reward only when
 * the progress cached by SetTaskInfo has reached the limit.
 */
using UnityEngine;

public class UIJLD_RW_ZhuXian : UIGamePanelBase
{
    public static UIJLD_RW_ZhuXian Instance;
    public static GameObject zhuxianPanel;
    public GameObject m_zxTask;
    //注：该任务id是静态的，已被任务表的情况决定，并非标志任务完成个数
    public int taskID;
    /// <summary>
    /// jindu is the task progress; SetTaskInfo copies it into value for AskGetAward.
    /// </summary>
    [HideInInspector]
    public int jindu;
    public GameObject btn_qw, btn_lq;
    //任务进度，任务限额
    private int value, limit;

    // Use this for initialization
    void Start()
    {
        // With taskID 0 or below, Start leaves the panel unfilled until it is activated.
        if (taskID > 0)
        {
            SetTaskInfo();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    public override void Init()
    {
        // The task block stays hidden from Init until SetTaskInfo first shows it.
        m_zxTask.SetActive(false);
        Instance = this;
        zhuxianPanel = this.gameObject;
    }
    public override void OnActivePanel()
    {
        SetTaskInfo();
    }
    public void SetTaskInfo()
    {
        m_zxTask.SetActive(true);
        TaskInfo taskInfo = GameData.GetInstance().GetTaskInfoForId(taskID);
        // The shown number is the table id less 13, so id 14 appears as "1.".
        m_zxTask.transform.Find("txt_renwu").GetComponent<UILabel>().text = string.Empty+ (taskInfo.id-13) + "." + taskInfo.name;
        // A value longer than one character gives a fixed limit of 100 for valueType 19; otherwise
        // the part after '|' is used, so "3|10" gives 10. A single character is parsed whole.
        if (taskInfo.value.Length > 1)
        {
            if(taskInfo.valueType == 19)
            {
                limit = 100;
            }
            else
            {
                string[] temp = taskInfo.value.Split('|');
                limit = int.Parse(temp[1]);
            }
        }
        else
        {
            limit = int.Parse(taskInfo.value);
        }
        // The claim button shows once progress reaches the limit; until then the go button shows.
        value = jindu;
        if (value >= limit)
        {
            btn_lq.SetActive(true);
            btn_qw.SetActive(false);
        }
        else
        {
            btn_lq.SetActive(false);
            btn_qw.SetActive(true);
        }
        m_zxTask.transform.Find("txt_renwujindu").GetComponent<UILabel>().text ="("+jindu  + "/" + limit +")";
        m_zxTask.transform.Find("txt_renwuneirong").GetComponent<UILabel>().text =" 任务："+taskInfo.require;
        int jianglinumber = 0;
        // All four reward slots are hidden first so that slots from an earlier task don't linger.
        for (int i = 0; i < 4; i++)
        {
            string jiangliname = "jiangli" + (i + 1);
            m_zxTask.transform.Find(jiangliname).gameObject.SetActive(false);
        }
        // A one-character reward is a single item id, and 0 means no item, which leaves
        // jianglinumber at 0. Otherwise the comma lists reward and awardNum are paired by index,
        // and the next free slot is their count plus one.
        if (taskInfo.reward.Length == 1)
        {
            int rewardId = int.Parse(taskInfo.reward);
            if (rewardId != 0)
            {

                ItemInfo itemRewardInfo = GameData.GetInstance().GetItemInfo(rewardId);

                m_zxTask.transform.Find("jiangli1").GetComponent<UISprite>().spriteName = string.Empty + itemRewardInfo.iconId;
                m_zxTask.transform.Find("jiangli1").gameObject.SetActive(true);
                jianglinumber = 2;
            }
        }
        else
        {
            string[] reward_count = taskInfo.awardNum.Split(',');
            string[] reward_id = taskInfo.reward.Split(',');
            for (int i = 0; i < reward_id.Length; i++)
            {
                string jiangliname = "jiangli" + (i + 1);
                ItemInfo itemRewardInfo = GameData.GetInstance().GetItemInfo(int.Parse(reward_id[i]));
                m_zxTask.transform.Find(jiangliname).GetComponent<UISprite>().spriteName = string.Empty+ itemRewardInfo.iconId;
                m_zxTask.transform.Find(jiangliname).Find("txt_count").GetComponent<UILabel>().text = string.Empty+ reward_count[i];
                m_zxTask.transform.Find(jiangliname).gameObject.SetActive(true);
            }
            jianglinumber = reward_id.Length + 1;
        }
        // Each position in notPropInfo picks its own sprite (first 301, second 302, third 303,
        // fourth award_open), and its amount is shown with a 万 suffix.
        string[] zijin = taskInfo.notPropInfo.Split(',');
        for (int i = 0; i < zijin.Length; i++)
        {
            // jianglinumber names the next free slot, after the item rewards; with no item reward
            // it starts at slot 1.
            if (jianglinumber == 0)
            {
                jianglinumber = 1;
            }
            string jiangliname = "jiangli" + jianglinumber;
            
            // Zero entries are skipped without taking a slot. Example: reward "5,6" fills slots 1
            // and 2, leaving 3 as the next free slot, and notPropInfo "0,20,0,0" then puts 20万
            // into jiangli3 with sprite 302.
            if (int.Parse(zijin[i]) != 0)
            {
                jianglinumber = jianglinumber + 1;
                Debug.Log(jiangliname);
                if (i + 1 == 1)
                {
                    m_zxTask.transform.Find(jiangliname).GetComponent<UISprite>().spriteName = string.Empty + 301;
                    m_zxTask.transform.Find(jiangliname).Find("txt_count").GetComponent<UILabel>().text = string.Empty+ zijin[i]  + "万";
                    m_zxTask.transform.Find(jiangliname).gameObject.SetActive(true);
                }
                else if (i + 1 == 2)
                {
                    m_zxTask.transform.Find(jiangliname).GetComponent<UISprite>().spriteName = string.Empty + 302;
                    m_zxTask.transform.Find(jiangliname).Find("txt_count").GetComponent<UILabel>().text =string.Empty+ zijin[i]  + "万";
                    m_zxTask.transform.Find(jiangliname).gameObject.SetActive(true);
                }
                else if (i + 1 == 3)
                {
                    m_zxTask.transform.Find(jiangliname).GetComponent<UISprite>().spriteName = string.Empty + 303;
                    m_zxTask.transform.Find(jiangliname).Find("txt_count").GetComponent<UILabel>().text =string.Empty+ zijin[i]  + "万";
                    m_zxTask.transform.Find(jiangliname).gameObject.SetActive(true);
                }
                else if (i + 1 == 4)
                {
                    m_zxTask.transform.Find(jiangliname).GetComponent<UISprite>().spriteName = "award_open";
                    m_zxTask.transform.Find(jiangliname).Find("txt_count").GetComponent<UILabel>().text = string.Empty + zijin[i] + "万";
                    m_zxTask.transform.Find(jiangliname).gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// valueTypes not listed do nothing. Most branches hide the JinLuanDian panel first; cases 1,
    /// 20, 3, 21, 24, 25, 26 and 31 leave it as it is.
    /// </summary>
    public void AskQianWang()
    {
        TaskInfo taskInfo = GameData.GetInstance().GetTaskInfoForId(taskID);
        switch (taskInfo.valueType)
        {
            //等级提升
            case 1:
            case 20:
                UIManager.Instance.ActiveJinLuanDian();
                UIMainMenu_JinLuanDian.Instance.ActiveQinZhengPanel();
                break;
            //侍卫功能
            case 3:
                UIManager.Instance.ActiveJinLuanDian();
                break;
            //宫廷政变镇压 或 掠夺 或 护送
            case 4:
            case 28:
            case 29:
                UIMainMenu_JinLuanDian.jldPanel.SetActive(false);
                UIManager.Instance.ActiveYouLiPanel();
                break;
            //军队提升或士兵升级
            case 5:
            case 32:
            case 35:
                UIMainMenu_JinLuanDian.jldPanel.SetActive(false);
                UIManager.Instance.ActiveShangShuFang();
                break;
            //侦查
            case 2:
            case 9:
            case 27:
            case 37:
            case 38:
                UIMainMenu_JinLuanDian.jldPanel.SetActive(false);
                UIManager.Instance.ActiveHouGongFang();
                UIMainMenu_HouGong.Instance.ActiveSanGongLiuYuanPanel();
                break;
            //厢房探寻
            case 16:
            case 22:
                UIMainMenu_JinLuanDian.jldPanel.SetActive(false);
                UIManager.Instance.ActiveHanLinYuan();
                break;
            //城市祭祀 == 栅格战斗  宣战
            case 19:
                UIMainMenu_JinLuanDian.jldPanel.SetActive(false);
                ToServer.GetInstance().AskCityUnlockInfo();
                break;
            //国家声望排名
            case 21:
                UIManager.Instance.ActiveNationalPowerPanal();
                UINationalPower.instance.ActivePaiHangBangPanel();
                break;
            //占卜
            case 23:
                UIMainMenu_JinLuanDian.jldPanel.SetActive(false);
                UIManager.Instance.ActiveHouGongFang();
                // Cases 23 and 30 open a screen and then request unlock info from the server with
                // fixed ids 14 and 12, passing UIManager.isNextOpen.
                ToServer.GetInstance().AskUnLockInfo(1, 14.ToString(), UIManager.isNextOpen);
                break;
            //出巡城池
            case 24:
                UIManager.Instance.ActiveHouGongFang();
                UIMainMenu_HouGong.Instance.ActiveChuXiuGongPanel();
                break;
            //升级建筑
            case 25:
                UIManager.Instance.ActiveHouGongFang();
                UIMainMenu_HouGong.Instance.ActiveXiuJianPanel();
                break;
            //签到
            case 26:
                UIManager.Instance.ActiveMainPanel();
                mainManage.Instance.ActiveQianDaoPanel();
                break;
            case 30:
                UIMainMenu_JinLuanDian.jldPanel.SetActive(false);
                UIManager.Instance.ActiveMainPanel();
                ToServer.GetInstance().AskUnLockInfo(1, 12.ToString(), UIManager.isNextOpen);
                break;
            //财富排行
            case 31:
                UIManager.Instance.ActiveNationalPowerPanal();
                break;
            //龙凤殿
            case 33:
                UIMainMenu_JinLuanDian.jldPanel.SetActive(false);
                UIManager.Instance.ActiveLongFengDianPanel();
                break;
            //元宝特购
            case 34:
                UIMainMenu_JinLuanDian.jldPanel.SetActive(false);
                UIManager.Instance.ActiveMainPanel();
                mainManage.Instance.ActiveStorePanel();
                UIMainMenu_Store.Instance.ActiveTeMai();
                break;
            case 36:
                UIMainMenu_JinLuanDian.jldPanel.SetActive(false);
                UIManager.Instance.ActiveHouGongFang();
                UIMainMenu_HouGong.Instance.ActiveChuXiuGongPanel();
                UIHG_ChuXiuGong.instance.ActivePeiYangPanel();
                break;
        }
    }
    //领取奖励
    public void AskGetAward()
    {
        // value and limit are the ones cached by the last SetTaskInfo call and are not read again
        // here. The request sends taskID with 0.
        if(value >= limit)
        {
             ToServer.GetInstance().AskGetTaskWard(taskID,0);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("任务未完成");
        }
    }
}
