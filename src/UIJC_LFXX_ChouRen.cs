/*
 * Shows the entries of UIMainMenu_JiaoChang.Instance.m_list as numbered slots. When the list is
 * empty, the lab_wu placeholder is shown and every slot is hidden. Slots are pooled in m_objs:
 * reused, extended with template clones, and hidden when surplus. Each slot is named by its
 * 1-based position and given mode 2, that number and its entry.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIJC_LFXX_ChouRen : UIGamePanelBase
{
    public static UIJC_LFXX_ChouRen Instance;
    public static GameObject crPanel;
    public GameObject lab_wu;
    public GameObject m_template;
    private List<GameObject> m_objs;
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
        crPanel = this.gameObject;
        m_objs = new List<GameObject>();

    }

    public override void OnActivePanel()
    {
        UpdateList();
    }
    //更新信息
    public void UpdateList()
    {
        // Both are hidden first, so the placeholder appears only in the empty-list case.
        m_template.SetActive(false);
        lab_wu.SetActive(false);
        if (UIMainMenu_JiaoChang.Instance.m_list.Count == 0)
        {
            lab_wu.SetActive(true);
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
        else if (m_objs.Count <= UIMainMenu_JiaoChang.Instance.m_list.Count)
        {
            // For example, 5 entries and 3 slots: slots 1 to 3 are refreshed and slots 4 and 5 are
            // cloned.
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].gameObject.name = string.Empty + (i + 1).ToString();
                m_objs[i].GetComponent<UiSlotJcChouRen>().SetInfo(2, i + 1, UIMainMenu_JiaoChang.Instance.m_list[i]);
                m_objs[i].SetActive(true);
            }

            for (int i = m_objs.Count; i < UIMainMenu_JiaoChang.Instance.m_list.Count; i++)
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.gameObject.name = string.Empty + (i + 1).ToString();
                obj.GetComponent<UiSlotJcChouRen>().SetInfo(2, i + 1, UIMainMenu_JiaoChang.Instance.m_list[i]);
                m_objs.Add(obj);
            }

        }
        else
        {
            for (int i = 0; i < UIMainMenu_JiaoChang.Instance.m_list.Count; i++)
            {
                m_objs[i].gameObject.name = string.Empty + (i + 1).ToString();
                m_objs[i].GetComponent<UiSlotJcChouRen>().SetInfo(2, i + 1, UIMainMenu_JiaoChang.Instance.m_list[i]);
                m_objs[i].SetActive(true);
            }
            // For example, 2 entries and 5 slots: slots 3 to 5 are hidden rather than destroyed.
            for (int i = UIMainMenu_JiaoChang.Instance.m_list.Count; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
    }
}
