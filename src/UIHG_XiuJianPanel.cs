/*
 * Shows the player's score in jifen and a grid of QINGKE buildings, one cloned slot per building.
 * Each slot's level comes from the '|'-separated m_jianzhuLevel string at the same index.
 * UpdateList builds the slots and UpdateInfo refreshes them in place. m_objs keeps the slots in
 * creation order so that they line up with both lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIHG_XiuJianPanel : UIGamePanelBase
{

    public static UIHG_XiuJianPanel Instance;

    public static GameObject xiujianPanel;

    public UILabel jifen;

    public GameObject m_template;

    public List<GameObject> m_objs;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public override void Init()
    {
        Instance = this;
        xiujianPanel = this.gameObject;

        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        m_template.SetActive(false);

        SetJiFen();

        UpdateList();
    }

    public void ShowHelpPanel()
    {
        UIManager.Instance.ShowHelpPanel(31);
    }

    public void UpdateList()
    {
        int count = m_template.transform.parent.childCount;
        // The template itself is one child of the grid parent, so a count of 1 means no slots
        // exist yet.
        if (count == 1)
            count = 0;
        List<JianZhu> jianzhus = GameData.GetInstance().GetJianZhuInfoOfType(JianZhuType.QINGKE);
        // Slots are built only while the grid holds fewer children than there are buildings. For
        // example, with 3 buildings and only the template present, 3 slots are added; a later call
        // with 4 children adds none.
        if (count < jianzhus.Count)
        {
            for (int i = 0; i < jianzhus.Count; i++)
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.name = string.Empty + jianzhus[i].ID;
                string[] levels = GameMain.GetInstance().Me.m_jianzhuLevel.Split('|');
                obj.GetComponent<UiSlotJianZhu>().SetInfo(int.Parse(levels[i]), jianzhus[i]);
                m_objs.Add(obj);
            }
        }
        m_template.transform.parent.GetComponent<UIGrid>().enabled = true;
        m_template.SetActive(false);
    }

    public void UpdateInfo()
    {
        List<JianZhu> jianzhus = GameData.GetInstance().GetJianZhuInfoOfType(JianZhuType.QINGKE);
        string[] levels = GameMain.GetInstance().Me.m_jianzhuLevel.Split('|');
        // This loop walks levels, so m_objs and jianzhus must hold at least as many entries as the
        // level string has parts.
        for (int i = 0; i < levels.Length; i++)
        {
            m_objs[i].GetComponent<UiSlotJianZhu>().SetInfo(int.Parse(levels[i]), jianzhus[i]);
        }
    }

    public void SetJiFen()
    {
        jifen.text = string.Empty + GameMain.GetInstance().Me.m_hgjifen;
    }
}
