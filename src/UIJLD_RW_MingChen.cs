/*
 * Builds a slot list like the daily task panel, but the slot count follows m_taskChenzi. Each slot
 * gets the int from m_taskChenzi, the m_task pair and a progress value from
 * UIJLD_RenWu.Instance.list, all at the same index. UpdateList runs on every activation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class UIJLD_RW_MingChen : UIGamePanelBase
{
    public static UIJLD_RW_MingChen Instance;
    public static GameObject mingchenPanel;

    public GameObject m_template;
    public GameObject m_grid;

    [HideInInspector]
    public List<PairData> m_task;
    private List<GameObject> m_objs;
    [HideInInspector]
    public ArrayList m_taskChenzi;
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
        mingchenPanel = this.gameObject;
        m_task = new List<PairData>();
        m_taskChenzi = new ArrayList();
        m_objs = new List<GameObject>();
    }
    public override void OnActivePanel()
    {
        UpdateList();
    }
    public void UpdateList()
    {
        // With fewer slots than entries, only the missing slots from index m_objs.Count upward are
        // built, and slots already there keep their earlier content on this pass. Otherwise every
        // existing slot is refreshed in place.
        if (m_objs.Count < m_taskChenzi.Count)
        {
            for (int i = m_objs.Count; i < m_taskChenzi.Count; i++)
            {
                GameObject mo = Instantiate(m_template.gameObject) as GameObject;
                mo.transform.parent = m_grid.GetComponent<UIGrid>().transform;
                mo.transform.localScale = Vector3.one;
                mo.SetActive(true);
                mo.gameObject.name = string.Empty+ m_task[i].m_First;
                mo.GetComponent<UiSlotRenWu>().jdvalue = int.Parse(UIJLD_RenWu.Instance.list[i]);
                mo.GetComponent<UiSlotRenWu>().SetInfoForChenZi((int)m_taskChenzi[i] ,m_task[i].m_First, m_task[i].m_Second);
                m_objs.Add(mo);
            }
        }
        else
        {
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotRenWu>().jdvalue = int.Parse(UIJLD_RenWu.Instance.list[i]);
                m_objs[i].GetComponent<UiSlotRenWu>().SetInfoForChenZi((int)m_taskChenzi[i] ,m_task[i].m_First, m_task[i].m_Second);
            }
        }
    }
}
