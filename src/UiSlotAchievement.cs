/*
 * One list row that shows either a main achievement with a progress bar and claim state, or a
 * child achievement with its condition and reward text. SetInfo and SetChildInfo each show their
 * own half and hide the other. The main row stores its ID, progress and target, and AskGetAward
 * checks these before sending the claim request.
 */
using UnityEngine;
using System.Collections.Generic;

using Att;

public class UiSlotAchievement : MonoBehaviour
{
    public GameObject mainObj;
    public UILabel mainName;
    public GameObject jindutiao;
    public GameObject btn_get;
    public GameObject weiDaCheng;
    public GameObject yiDaCheng;

    //主成就的数据
    private string curCJID;
    private int jindu;
    private int limit;
    [UnityEngine.HideInInspector]
    public int mState;

    //子成就控件
    public GameObject childObj;
    public UILabel childName;
    public UILabel condition;
    public UILabel award;
    public GameObject mk;

    /// <summary>
    /// Created empty in Start.
    /// </summary>
    public List<GameObject> m_childObjs;

    void Start()
    {
        m_childObjs = new List<GameObject>();
    }

    void Update()
    {

    }

    /// <summary>
    /// 设置主成就信息
    /// </summary>
    public void SetInfo(int type, Achievement mAchieve, string ID, int completeness, int state)
    {
        mainName.text = mAchieve.id + "、" + mAchieve.m_name;
        btn_get.SetActive(false);
        yiDaCheng.SetActive(false);
        childObj.SetActive(false);
        mainObj.SetActive(true);

        curCJID = ID;
        jindu = completeness;
        Achievement info = GameData.GetInstance().GetAchieveInfo(ID);
        // The target is read from the achievement looked up by ID, not from mAchieve.
        limit = info.condition;
        //增加一个判定，处理声望、钱币、士兵类的
        if (mAchieve.GetMainId() >= 3 && mAchieve.GetMainId() <= 5)
        {
            limit = info.condition * 10000;
        }

        // Progress is capped at the target so the bar never exceeds its full width of 130; for
        // example, 25000 of 50000 gives a bar 65 wide.
        int temp = 0;
        if (jindu > limit)
        {
            temp = limit;
        }
        else
        {
            temp = jindu;
        }
        float bili = (float)temp / (float)limit;
        int wid = (int)(bili * 130);
        jindutiao.GetComponent<UISlider>().foregroundWidget.width = wid;

        //通过条件决定隐藏哪个按钮
        if (jindu >= limit)
        {
            weiDaCheng.SetActive(false);
            btn_get.SetActive(true);
        }
        else
        {
            weiDaCheng.SetActive(true);
            btn_get.SetActive(false);
        }
        // State 1 means claimed: only yiDaCheng shows, whatever the progress.
        if (state == 1)
        {
            yiDaCheng.SetActive(true);
            weiDaCheng.SetActive(false);
            btn_get.SetActive(false);
        }
    }

    /// <summary>
    /// 设置小成就信息
    /// </summary>
    public void SetChildInfo(Achievement mAchieve, int childID, int state)
    {
        childObj.SetActive(true);
        mainObj.SetActive(false);
        childName.text = mAchieve.m_name;
        condition.text = mAchieve.detail;
        int id = mAchieve.GetChildId();

        string mnote = string.Empty;

        // mk is hidden when state is 1 or when this child's id is below childID, and shown
        // otherwise.
        if (state == 1)
        {
            mk.SetActive(false);
        }
        else
        {
            if (id < childID)
            {
                mk.SetActive(false);
            }
            else
            {
                mk.SetActive(true);
            }
        }
        //显示成就奖励
        if (mAchieve.m_PropAwards.Contains(",") == false)
        {
            if (int.Parse(mAchieve.m_PropAwards) != 0)
            {
                if (int.Parse(mAchieve.m_PropAwards) > 200)
                {
                    mnote = "珍宝卡x" + mAchieve.m_PropAwardsNum;
                }
                else
                {
                    ItemInfo item = GameData.GetInstance().GetItemInfo(int.Parse(mAchieve.m_PropAwards));
                    mnote = item.name + "x" + mAchieve.m_PropAwardsNum;
                }
            }
        }
        else
        {
            // The comma lists are paired by position, so ss[i] is shown with count num[i].
            string[] num = mAchieve.m_PropAwardsNum.Split(',');
            string[] ss = mAchieve.m_PropAwards.Split(',');
            for (int i = 0; i < ss.Length; i++)
            {
                ItemInfo item = GameData.GetInstance().GetItemInfo(int.Parse(ss[i]));
                if (mnote.Equals(string.Empty))
                {
                    mnote += item.name + "x" + num[i];
                }
                else
                {
                    mnote += "," + item.name + "x" + num[i];
                }
            }
        }
        
        // Flags by position: a non-zero value at positions 0 to 4 appends a fixed label, and later
        // positions are ignored. For example, "1,0,0,0,1" appends 名臣卡x1 and 士兵增加.
        string[] note = mAchieve.m_NotPropAwards.Split(',');
        for (int i = 0; i < note.Length; i++)
        {
            if (int.Parse(note[i]) != 0)
            {
                if (i == 0)
                {
                    if (mnote.Equals(string.Empty))
                        mnote += "名臣卡x1";
                    else
                        mnote += ",名臣卡x1";
                }
                else if (i == 1)
                {
                    if (mnote.Equals(string.Empty))
                        mnote += "美人卡x1";
                    else
                        mnote += ",美人卡x1";
                }
                else if (i == 2)
                {
                    if (mnote.Equals(string.Empty))
                        mnote += "银两增加";
                    else
                        mnote += ",银两增加";
                }
                else if (i == 3)
                {
                    if (mnote.Equals(string.Empty))
                        mnote += "粮食增加";
                    else
                        mnote += ",粮食增加";
                }
                else if (i == 4)
                {
                    if (mnote.Equals(string.Empty))
                        mnote += "士兵增加";
                    else
                        mnote += ",士兵增加";
                }
            }
        }
        award.text = mnote;
    }

    /// <summary>
    /// Uses the values stored by the last SetInfo call and hides the button before sending, so the
    /// row stops offering the claim.
    /// </summary>
    public void AskGetAward()
    {
        //通过条件决定隐藏哪个按钮
        if (jindu >= limit)
        {
            btn_get.SetActive(false);
            ToServer.GetInstance().AskGetAchievementAward(curCJID);
        }
    }
}
