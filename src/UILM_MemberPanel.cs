/*
 * Shows the alliance member list, its head count and total contribution, and a panel for changing
 * the selected member's position. OnActivePanel hides the panel and the row template and asks the
 * server for member info. UpdateList then draws rows from m_memberList, reusing pooled rows.
 * ActiveZhiWeiPanel grays out the button for the position targetObj already holds. The Ask*
 * methods send a position change for targetObj unless their button is grayed. Update hides and
 * re-shows the row grid on a timer that UpdateList restarts.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 城门官member面板类
/// </summary>
public class UILM_MemberPanel : UIGamePanelBase
{
    public static UILM_MemberPanel Instance;
    public static GameObject memPanel;
    /// <summary>
    /// Row prototype: UpdateList clones it into the grid through AddItem2Grid and keeps it hidden
    /// itself.
    /// </summary>
    public GameObject m_template;
    [HideInInspector]
    public List<lmMemberInfo> m_memberList;           //五官列表
    /// <summary>
    /// Pool of row objects built so far; rows are reused across refreshes and hidden rather than
    /// destroyed when the list shrinks.
    /// </summary>
    List<GameObject> m_objs;

    public UILabel memberCount;                                  //当前人数
    public UILabel totalNP;                                     //活跃总贡献

    public GameObject zhiweiPanel;                                  //职位面板
    public UILabel curPs;                                       //当前职位
    public GameObject btn_fumengzhu;                            //副盟主按钮
    public GameObject btn_jingying;                             //精英按钮
    public GameObject btn_chenyuan;                             //成员按钮

    [HideInInspector]
    public lmMemberInfo targetObj;                              //目标对象

    /// <summary>
    /// Seconds since the last UpdateList; Update reads it to time the grid toggle.
    /// </summary>
    float cnt;                                                  //计时

    void Start()
    { }
    /// <summary>
    /// With cnt reset to 0 by UpdateList, the grid parent stays as is for the first 0.5s, is hidden
    /// from 0.5s to 0.9s, and from 0.9s on both branches run each frame, switching it off and then
    /// on again, so it ends visible.
    /// </summary>
    void Update()
    {
        cnt += Time.deltaTime;

        if (cnt > 0.5f)
        {
            m_template.transform.parent.gameObject.SetActive(false);
        }
        if (cnt >= 0.9f)
        {
            m_template.transform.parent.gameObject.SetActive(true);
        }
    }
    public override void Init()
    {
        // Statics let other code reach this panel and its object; the lists must exist before
        // UpdateList or GetCountForPosition run.
        Instance = this;
        memPanel = gameObject;
        m_memberList = new List<lmMemberInfo>();
        m_objs = new List<GameObject>();
    }
    public override void OnActivePanel()
    {
        zhiweiPanel.SetActive(false);
        m_template.SetActive(false);
        // Only sends the request; rows are drawn when UpdateList runs with m_memberList filled.
        ToServer.GetInstance().AskFindLMMemberInfo();
    }
    /// <summary>
    /// 显示五官列表
    /// </summary>
    public void UpdateList()
    {
        zhiweiPanel.SetActive(false);
        // Example: with 3 pooled rows and 5 members, rows 0-2 are refilled, and two new rows named
        // "4" and "5" are cloned and added to the pool.
        if (m_objs.Count <= m_memberList.Count)
        {
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotLmMember>().SetInfo(m_memberList[i]);
                m_objs[i].SetActive(true);
            }
            for (int i = m_objs.Count; i < m_memberList.Count; i++)
            {
                GameObject newItem = UIManager.Instance.AddItem2Grid(m_template, true);
                newItem.gameObject.name = (i + 1).ToString();
                newItem.GetComponent<UiSlotLmMember>().SetInfo(m_memberList[i]);
                m_objs.Add(newItem);
            }
            // Runs after the pool has grown to the member count, so every index up to
            // m_memberList.Count has a row.
            for (int i = 0; i < m_memberList.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotLmMember>().SetInfo(m_memberList[i]);
                m_objs[i].SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < m_memberList.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotLmMember>().SetInfo(m_memberList[i]);
                m_objs[i].SetActive(true);
            }
            // Example: with 5 pooled rows and 2 members, rows 2-4 are hidden but kept for later
            // refreshes.
            for (int i = m_memberList.Count; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
        m_template.SetActive(false);
        // Total contribution is the plain sum of NPValue over all members; an empty list shows 0
        // members and 0.
        int totalP = 0;
        for (int i = 0; i < m_memberList.Count; i++)
        {
            totalP += m_memberList[i].NPValue;
        }
        memberCount.text = "" + m_memberList.Count;
        totalNP.text = "" + totalP;
        // Restarts the Update timer so the grid toggle plays after each refresh.
        cnt = 0;
    }
    /// <summary>
    /// 激活职位面板
    /// </summary>
    public void ActiveZhiWeiPanel()
    {
        zhiweiPanel.SetActive(true);
        // Counts are taken from m_memberList, so they reflect the last list received.
        int fuMC = GetCountForPosition(2);
        int jingYC = GetCountForPosition(4);
        // All three buttons are first reset to normal sprites and yellow label markup, so that
        // only one stays gray from an earlier opening.
        btn_fumengzhu.GetComponent<UIButton>().normalSprite = "btn2_default";
        btn_fumengzhu.GetComponent<UIButton>().pressedSprite = "btn2_over";
        btn_jingying.GetComponent<UIButton>().normalSprite = "btn2_default";
        btn_jingying.GetComponent<UIButton>().pressedSprite = "btn2_over";
        btn_chenyuan.GetComponent<UIButton>().normalSprite = "btn2_default";
        btn_chenyuan.GetComponent<UIButton>().pressedSprite = "btn2_over";

        btn_fumengzhu.transform.Find("Label").GetComponent<UILabel>().text = "[FFD500]副 盟 主（" + fuMC + "/2)";
        btn_jingying.transform.Find("Label").GetComponent<UILabel>().text = "[FFD500]精 英（" + jingYC + "/3)";
        btn_chenyuan.transform.Find("Label").GetComponent<UILabel>().text = "[FFD500]成 员";
        // targetObj must be set before this is called. Position 2 grays btn_fumengzhu, position 4
        // grays btn_jingying, and any other value grays btn_chenyuan. The gray sprite names are
        // what the Ask* methods check.
        if (targetObj.position == 2)
        {
            curPs.text = "副盟主";
            btn_fumengzhu.transform.Find("Label").GetComponent<UILabel>().text = "[FFFFFF]副 盟 主（" + fuMC + "/2)";
            btn_fumengzhu.transform.Find("Label").GetComponent<UILabel>().color = Color.white;
            btn_fumengzhu.GetComponent<UIButton>().normalSprite = "btn2_gray";
            btn_fumengzhu.GetComponent<UIButton>().pressedSprite = "btn2_gray";
        }
        else if (targetObj.position == 4)
        {
            curPs.text = "精英";
            btn_jingying.transform.Find("Label").GetComponent<UILabel>().text = "[FFFFFF]精 英（" + jingYC + "/3)";
            btn_jingying.transform.Find("Label").GetComponent<UILabel>().color = Color.white;
            btn_jingying.GetComponent<UIButton>().normalSprite = "btn2_gray";
            btn_jingying.GetComponent<UIButton>().pressedSprite = "btn2_gray";
        }
        else
        {
            curPs.text = "成员";
            btn_chenyuan.transform.Find("Label").GetComponent<UILabel>().text = "[FFFFFF]成 员";
            btn_chenyuan.transform.Find("Label").GetComponent<UILabel>().color = Color.white;
            btn_chenyuan.GetComponent<UIButton>().normalSprite = "btn2_gray";
            btn_chenyuan.GetComponent<UIButton>().pressedSprite = "btn2_gray";
        } 
    }
    /// <summary>
    /// 请求设置副盟主
    /// </summary>
    public void AskSetFuMengZhu()
    {
        // The request is skipped only when both sprites contain "gray", which is the state
        // ActiveZhiWeiPanel sets for the target's current position.
        if (!btn_fumengzhu.GetComponent<UIButton>().normalSprite.Contains("gray") || !btn_fumengzhu.GetComponent<UIButton>().pressedSprite.Contains("gray"))
        {
            ToServer.GetInstance().AskUpdateLmPositionInfo(targetObj.memName, 2);
        }
    }
    /// <summary>
    /// 请求设置精英
    /// </summary>
    public void AskSetJinYing()
    {
        if (!btn_jingying.GetComponent<UIButton>().normalSprite.Contains("gray") || !btn_jingying.GetComponent<UIButton>().pressedSprite.Contains("gray"))
        {
            ToServer.GetInstance().AskUpdateLmPositionInfo(targetObj.memName, 4);
        }
    }
    /// <summary>
    /// 请求设置成员
    /// </summary>
    public void AskSetChenYuan()
    {
        if (!btn_chenyuan.GetComponent<UIButton>().normalSprite.Contains("gray") || !btn_chenyuan.GetComponent<UIButton>().pressedSprite.Contains("gray"))
        {
            // The btn_chenyuan button sends position code 3.
            ToServer.GetInstance().AskUpdateLmPositionInfo(targetObj.memName, 3);
        }
    }
    /// <summary>
    /// 请求剔除成员
    /// </summary>
    public void AskQuChu()
    {
        // Sends position code 0 for targetObj, with no check of button state.
        ToServer.GetInstance().AskUpdateLmPositionInfo(targetObj.memName, 0);
    }
    /// <summary>
    /// 得到职位对应数量
    /// </summary>
    /// <param name="ps"></param>
    /// <returns></returns>
    int GetCountForPosition(int ps)
    {
        // Counts members whose position equals ps; returns 0 for an empty list.
        int rt = 0;
        for (int i = 0; i < m_memberList.Count; i++)
        {
            if (ps == m_memberList[i].position)
            {
                rt += 1;
            }
        }
        return rt;
    }
}
