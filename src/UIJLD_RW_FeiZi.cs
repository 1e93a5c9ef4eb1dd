/*
 * Builds a slot list like the daily task panel, but the slot count follows m_taskFeizi. Each slot
 * gets the int from m_taskFeizi together with the m_task pair and a progress value from
 * UIJLD_RenWu.Instance.list, all at the same index, so those lists must be at least as long. After
 * each UpdateList, Update briefly hides and re-shows the grid.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class UIJLD_RW_FeiZi : UIGamePanelBase
{
    public static UIJLD_RW_FeiZi Instance;
    public static GameObject feiziPanel;

    public GameObject m_template;
    public GameObject m_grid;

    [HideInInspector]
    public List<PairData> m_task;
    private List<GameObject> m_objs;
    /// <summary>
    /// m_taskFeizi must hold boxed ints, because UpdateList unboxes each entry with an (int) cast.
    /// </summary>
    [HideInInspector]
    public ArrayList m_taskFeizi;
    float  cnt = 0;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // cnt measures time since the last UpdateList. The grid is hidden from 0.1 s to 0.4 s;
        // after that, each frame hides it and then shows it again, so it ends the frame visible.
        cnt += Time.deltaTime;
        if (cnt >= 0.1)
        {
            m_grid.SetActive(false);
        }
        if (cnt >= 0.4)
        {
            m_grid.SetActive(true);
        }
    }
    public override void Init()
    {
        Instance = this;
        feiziPanel = this.gameObject;
        m_task = new List<PairData>();
        m_taskFeizi = new ArrayList();
        m_objs = new List<GameObject>();
    }
    public override void OnActivePanel()
    {
        UpdateList();
    }
    public void UpdateList()
    {
        if (m_objs.Count < m_taskFeizi.Count)
        {
            // The loop covers every entry. Indexes below m_objs.Count are refilled and skip
            // creation through continue, and the rest get new slots.
            for (int i = 0; i < m_taskFeizi.Count; i++)
            {
                if (i < m_objs.Count)
                {
                    m_objs[i].GetComponent<UiSlotRenWu>().jdvalue = int.Parse(UIJLD_RenWu.Instance.list[i]);
                    m_objs[i].GetComponent<UiSlotRenWu>().SetInfoForFeiZi((int)m_taskFeizi[i] ,m_task[i].m_First, m_task[i].m_Second);
                    continue;
                }
                GameObject mo = Instantiate(m_template.gameObject) as GameObject;
                mo.transform.parent = m_grid.GetComponent<UIGrid>().transform;
                mo.transform.localScale = Vector3.one;
                mo.SetActive(true);
                mo.gameObject.name = string.Empty + m_task[i].m_First.ToString();
                mo.GetComponent<UiSlotRenWu>().jdvalue = int.Parse(UIJLD_RenWu.Instance.list[i]);
                mo.GetComponent<UiSlotRenWu>().SetInfoForFeiZi((int)m_taskFeizi[i] ,m_task[i].m_First, m_task[i].m_Second);
                m_objs.Add(mo);
            }
        }
        else
        {
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotRenWu>().jdvalue = int.Parse(UIJLD_RenWu.Instance.list[i]);
                m_objs[i].GetComponent<UiSlotRenWu>().SetInfoForFeiZi((int)m_taskFeizi[i] ,m_task[i].m_First, m_task[i].m_Second);
            }
        }
        // Asks UIGrid to lay its children out again and restarts the hide/show timer in Update.
        m_grid.GetComponent<UIGrid>().repositionNow = true;
        cnt = 0;
    }
}
