/*
 * Shows a consort's rank, head, power, maid counts and task text, and runs a countdown for the
 * task in the selected slot. Init creates three FZTaskData entries, one per slot, and index picks
 * one of them; OnActivePanel fills the view from that entry. While the entry is waiting, Update
 * ticks the countdown through UpdateTime. Once the countdown drops below zero, Update asks the
 * server for that slot's next task.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHG_JTD_ZhiXingPanel : UIGamePanelBase
{

    public static UIHG_JTD_ZhiXingPanel instance;
    public static GameObject zhixingPanel;

    // 顺序：　外形　头像　宫殿势力　宫女数量
    public UISprite feiziStatus;
    public UISprite headId;
    public UILabel feizishili;
    //普通宫女数量
    public UILabel maid_all_num;
    //精英宫女数量
    public UILabel maid_1_num;
    //玉质宫女数量
    public UILabel maid_2_num;
    //珍珠宫女数量
    public UILabel maid_3_num;
    //任务描述
    public UILabel taskDetail;
    //任务剩余时间
    public UILabel taskTime;

    [HideInInspector]
    public int startTime;
    private int hour;
    private int second;
    private int minute;
    private float countDown;
    public bool isWaiting;
    [HideInInspector]
    public List<FZTaskData> m_data;
    [HideInInspector]
    public int index;
    #region --------Obj事件-------
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Only the entry at index ticks; the other two slots keep their taskTime until they are
        // selected.
        if (m_data[index].isWaiting)
        {
            // UpdateTime clears isWaiting when taskTime goes below zero, so this request is sent
            // once per finished countdown. The slot is numbered from 1.
            if (!UpdateTime())
            {
                Debug.Log("任务完成");
                ToServer.GetInstance().AskChooseFeiZiTask(index + 1, m_data[index].feiziId);
            }
        }
    }
    #endregion

    #region --------UI逻辑-------

    public override void Init()
    {
        instance = this;
        zhixingPanel = gameObject;
        //此处遍历创建三位妃子任务数据
        m_data = new List<FZTaskData>();
        for (int i = 0; i < 3; i++)
        {
            FZTaskData data = new FZTaskData();
            m_data.Add(data);
        }
    }

    public override void OnActivePanel()
    {
        SetInfo(m_data[index].feiziId, m_data[index].taskId);
    }

    public void SetInfo(int feiziId, int taskId)
    {
        FeiZi myFeizi = null;
        for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
        {
            if (feiziId == GameMain.GetInstance().Me.m_feiziList[i].id)
            {
                myFeizi = GameMain.GetInstance().Me.m_feiziList[i];
                break;
            }
        }
		// The first comma field of headState is parsed as an int for the head lookup. The sprite
		// is copied from UIManager.Instance.m_uiSprite after that call.
		string[] states = myFeizi.headState.Split (',');
		UIManager.Instance.GetFeiZiHeadName (myFeizi.headId + "", int.Parse (states [0]));
		headId.atlas = UIManager.Instance.m_uiSprite.atlas;
		headId.spriteName = UIManager.Instance.m_uiSprite.spriteName;
        // The rank sprite is named from feiwei; for example, feiwei 3 gives "feiwei_3".
        feiziStatus.spriteName = "feiwei_" + myFeizi.feiwei;
        maid_1_num.text = "X" + myFeizi.maid_1_Num;
        maid_2_num.text = "X" + myFeizi.maid_2_Num;
        maid_3_num.text = "X" + myFeizi.maid_3_Num;
        maid_all_num.text = myFeizi.GetMaidTotalNum().ToString();
        feizishili.text = myFeizi.power.ToString();

        //获取任务
        FeiZiTask taskDate = GameData.GetInstance().GetFeiZiTaskInfo(taskId);
        taskDetail.text = taskDate.detail;
    }

    /// <summary>
    /// Returns whether the selected entry is still waiting. Frame time builds up in countDown, and
    /// each time it passes 1 a second is taken off taskTime. The leftover fraction is kept rather
    /// than dropped.
    /// </summary>
    private bool UpdateTime()
    {
        string sec = string.Empty;
        string min = string.Empty;
        string hou = string.Empty;
        string symbol = string.Empty;
        countDown += Time.deltaTime;
        if (countDown > 1f)
        {
            m_data[index].taskTime--;
            countDown = countDown - 1f;
        }
        if (m_data[index].taskTime < 0)
        {
            m_data[index].taskTime = 0;
            isWaiting = false;
            m_data[index].isWaiting = false;
        }
        else
        {
            // Example: a taskTime of 3725 gives hour 1, remain 125, minute 2 and second 5, so the
            // label reads "( 时间 :01:02:05 )". Each separator adds a zero only when its value is
            // below 10.
            hour = m_data[index].taskTime / 3600;
            int remain = m_data[index].taskTime % 3600;
            second = remain % 60;
            minute = remain / 60;
            if (hour < 10)
            {
                symbol = ":0";
            }
            else
            {
                symbol = ":";
            }
            if (minute < 10)
            {
                min = ":0";
            }
            else
            {
                min = ":";
            }
            if (second < 10)
            {
                sec = ":0";
            }
            else
            {
                sec = ":";
            }
            hou = "( 时间 " + symbol + hour + min + minute + sec + second + " )";
            taskTime.text = hou;
        }

        return m_data[index].isWaiting;
    }

    #endregion
}

/// <summary>
/// Countdown state for one slot. Ids and time of -1 mark a slot with no task yet, and isWaiting
/// tells Update whether to tick it.
/// </summary>
public class FZTaskData
{
    public int feiziId;
    public int taskId;
    public int taskTime;
    public bool isWaiting;
    public FZTaskData()
    {
        feiziId = -1;
        taskId = -1;
        taskTime = -1;
        isWaiting = false;
    }
}
