/*
 * Draws the ranking list from GameMain's m_PangDanInfo each time the panel opens. Rows are cloned
 * from m_template into a grid and kept in m_objInfo, so later refreshes refill existing rows,
 * clone only the missing ones, and hide any extras. Each row gets its 1-based rank and its entry.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 城门官排行榜面板类
/// </summary>
public class UILM_Paihangbang : UIGamePanelBase
{
    /// <summary>
    /// Typed as the base panel class, so callers get only UIGamePanelBase members through it.
    /// </summary>
    public static UIGamePanelBase Instance;
    public static GameObject paihangbang;
    public GameObject m_template;
    public List<GameObject> m_objInfo;

    void Start()
    { }
    void Update()
    { }
    public override void Init()
    {
        Instance = this;
        paihangbang = gameObject;
        m_objInfo = new List<GameObject>();
    }
    public override void OnActivePanel()
    {
        UpdateList();
    }
    /// <summary>
    /// 更新城门官列表
    /// </summary>
    public void UpdateList()
    {
        // The template itself is hidden so it never shows as an extra row.
        m_template.SetActive(false);
        // Example: 4 pooled rows and 6 entries refill rows 0-3 as ranks 1-4 and clone rows named
        // "5" and "6"; 6 rows and 4 entries hide rows 4 and 5.
        if (m_objInfo.Count <= GameMain.GetInstance().m_PangDanInfo.Count)
        {
            for (int i = 0; i < m_objInfo.Count; i++)
            {
                m_objInfo[i].GetComponent<UiSlotlmpd>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_objInfo[i].SetActive(true);
            }
            for (int i = m_objInfo.Count; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                GameObject newItem = UIManager.Instance.AddItem2Grid(m_template, true);
                newItem.gameObject.name = "" + (i + 1);
                newItem.GetComponent<UiSlotlmpd>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_objInfo.Add(newItem);
            }
        }
        else
        {
            for (int i = 0; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                m_objInfo[i].GetComponent<UiSlotlmpd>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_objInfo[i].SetActive(true);
            }
            for (int i = GameMain.GetInstance().m_PangDanInfo.Count; i < m_objInfo.Count; i++)
            {
                m_objInfo[i].SetActive(false);
            }
        }
    }
}
