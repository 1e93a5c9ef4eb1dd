/*
 * Lists daily tasks as slots cloned from m_template under m_grid, one slot per PairData in m_task,
 * and reuses slots already built. Each slot also gets a progress value parsed from
 * UIJLD_RenWu.Instance.list at the same index, so that list must line up with m_task. UpdateList
 * runs on every activation.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIJLD_RW_Day : UIGamePanelBase {
    public static UIJLD_RW_Day Instance;
    public static GameObject dayPanel;
    
    public GameObject m_template;
    public GameObject m_grid;

    [HideInInspector]
    public List<PairData> m_task;
    private List<GameObject> m_objs;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public override void Init()
    {
        Instance = this;
        dayPanel = this.gameObject;
        m_task = new List<PairData>();
        m_objs = new List<GameObject>();
    }
    public override void OnActivePanel()
    {
        UpdateList();
    }
    /// <summary>
    /// Slots are never removed or hidden. When there are at least as many slots as tasks, the else
    /// branch only refreshes the existing slots in place.
    /// </summary>
    public void UpdateList()
    {
        if (m_objs.Count < m_task.Count)
        {
            // Existing slots are refilled, then new slots are created only for the remaining tasks.
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotRenWu>().jdvalue = int.Parse(UIJLD_RenWu.Instance.list[i]);
                m_objs[i].GetComponent<UiSlotRenWu>().SetInfo(m_task[i].m_First, m_task[i].m_Second);
            }
            for (int i = m_objs.Count; i < m_task.Count; i++)
            {
                GameObject mo = Instantiate(m_template.gameObject) as GameObject;
                // The clone is parented to the grid's transform and its scale reset to one, since
                // reparenting keeps the world scale.
                mo.transform.parent = m_grid.GetComponent<UIGrid>().transform;
                mo.transform.localScale = Vector3.one;
                mo.SetActive(true);
                // Each slot is named after its task's m_First value.
                mo.gameObject.name = string.Empty + m_task[i].m_First;
                mo.GetComponent<UiSlotRenWu>().jdvalue = int.Parse(UIJLD_RenWu.Instance.list[i]);
                mo.GetComponent<UiSlotRenWu>().SetInfo(m_task[i].m_First, m_task[i].m_Second);
                m_objs.Add(mo);
            }
        }
        else
        {
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotRenWu>().jdvalue = int.Parse(UIJLD_RenWu.Instance.list[i]);
                m_objs[i].GetComponent<UiSlotRenWu>().SetInfo(m_task[i].m_First, m_task[i].m_Second);
            }
        }
    }

}
