/*
 * Culture monument panel: lists culture slots, shows the player's culture points and the NP bonus
 * earned from culture levels. OnActivePanel builds the slot list first and then computes the
 * bonus, and that order matters because SetNPJc and UpdateInfo read each slot's name by index.
 * Slots are cloned from m_template, named with their 1-based index, and kept in m_cultureSlot.
 * Levels come from the player's m_cultureLevelList, and ids or rewards from GameData.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 文化碑类
/// </summary>
public class UIMainMenu_CultureMonument : UIGamePanelBase
{
    public static UIMainMenu_CultureMonument Instance;
    public static GameObject culturePanel;
    public GameObject m_template;

    /// <summary>
    /// Slot i is named (i + 1); UpdateInfo and SetNPJc parse that name back into the id they pass
    /// on.
    /// </summary>
    List<GameObject> m_cultureSlot;                 //文化列表
    public UILabel m_culturePoint;                  //文化点显示
    public UILabel m_NP_jiacheng;                   //NP加成
    [HideInInspector]
    public int cul_point;                           //文化点显示
    void Start()
    { }

    void Update()
    { }
    public override void Init()
    {
        Instance = this;
        
        culturePanel = gameObject;
        m_cultureSlot = new List<GameObject>();
    }
    public override void OnActivePanel()
    {
        UpdateCultureList();
        SetNPJc();
    }
    /// <summary>
    /// 更新文化列表
    /// </summary>
    void UpdateCultureList()
    {
        // Slots are rebuilt only while fewer exist than culture entries in GameData; once enough
        // exist, reopening leaves them as they are.
        if (m_cultureSlot.Count < GameData.GetInstance().m_Template_CultureData.Count )
        {
            for (int i = 0; i < m_cultureSlot.Count; i++)
            {
                int level = (int)GameMain.GetInstance().Me.m_cultureLevelList[i];
                m_cultureSlot[i].gameObject.name = (i + 1).ToString();
                m_cultureSlot[i].GetComponent<UiSlotCulture>().SetInfo(GameData.GetInstance().m_Template_CultureData[i].id, level);      //设置状态
            }
            // New slots are cloned up to the player's level list count, taking the template data
            // id at the same index.
            for (int i = m_cultureSlot.Count; i < GameMain.GetInstance().Me.m_cultureLevelList.Count; i++)
            {
                int level = (int)GameMain.GetInstance().Me.m_cultureLevelList[i];
                GameObject newItem = UIManager.Instance.AddItem2Grid(m_template, true);
                newItem.gameObject.name = (i + 1).ToString();
                print( i+"    "    +GameData.GetInstance().m_Template_CultureData[i].id+"    "+GameMain.GetInstance().Me.m_cultureLevelList.Count);
                newItem.GetComponent<UiSlotCulture>().SetInfo(GameData.GetInstance().m_Template_CultureData[i].id, level);      //设置状态
                m_cultureSlot.Add(newItem);
            }
        }
        m_template.SetActive(false);
    }
    /// <summary>
    /// 更新信息
    /// </summary>
    public void UpdateInfo()
    {
        cul_point = GameMain.GetInstance().Me.m_culturePoint;
        m_culturePoint.text = cul_point.ToString();
        // Slots at level 0 keep their current display; only leveled slots are refreshed.
        for (int i = 0; i < GameMain.GetInstance().Me.m_cultureLevelList.Count; i++)
        {
            int level = (int)GameMain.GetInstance().Me.m_cultureLevelList[i];
            if (level != 0)
            {
                int id = int.Parse(m_cultureSlot[i].gameObject.name);
                m_cultureSlot[i].GetComponent<UiSlotCulture>().SetInfo(id, level);      //设置状态
            }
        }
    }
    /// <summary>
    /// 计算并设置NP加成
    /// </summary>
    public void SetNPJc()
    {
        // Each leveled culture adds reward_NP times 4 for every level from 1 up to its level,
        // capped at 10. Example: level 2 with rewards 5 and 8 gives (5 + 8) * 4 = 52, and level 12
        // counts only levels 1 to 10.
        int NP = 0;
        for (int i = 0; i < GameMain.GetInstance().Me.m_cultureLevelList.Count; i++)
        {
            print("dfd    " +i +"   "+ GameMain.GetInstance().Me.m_cultureLevelList[i]);
            int level = (int)GameMain.GetInstance().Me.m_cultureLevelList[i];
            if (level != 0)
            {
                int id = int.Parse(m_cultureSlot[i].gameObject.name);
                if (level > 10)
                {
                    level = 10;
                }
                for (int j = 1; j <= level; j++)
                {
                    CultureInfo info = GameData.GetInstance().GetCultureInfo(id, j);
                    NP += info.reward_NP * 4;
                }
            }
        }
        m_NP_jiacheng.text = "" + NP;
        // The culture point label is refreshed here too, so opening the panel shows current points
        // without calling UpdateInfo.
        cul_point = GameMain.GetInstance().Me.m_culturePoint;
        m_culturePoint.text = cul_point.ToString();
    }
    /// <summary>
    /// 离开文化碑
    /// </summary>
    public void Leave()
    {
        // The main menu panel is restored before this panel object is destroyed.
        UIManager.Instance.ActiveMain3Panel();
        Destroy(culturePanel);
    }
}
