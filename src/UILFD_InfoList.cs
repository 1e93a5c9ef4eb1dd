/*
 * Shows, for each of the player's heirs, the marriage proposals it could take: a header row for
 * the heir, then one row per matching proposal from list. GetCanMarryHuangzi keeps proposals of
 * the opposite sex whose juewei differs by exactly seven and whose sender is not in
 * list_refuseInfo for that heir. UpdateInfoList reuses a pool of rows, hiding spare rows or
 * creating the ones the pool cannot hold. Both lists are read again on each activation.
 */
using UnityEngine;
using System.Collections.Generic;


public class UILFD_InfoList : UIGamePanelBase
{
    public static UILFD_InfoList Instance;
    public static GameObject tqInfoPanel;

    public GameObject m_template;

    private int curNum;

    [HideInInspector]
    public List<HZMarryInfo> list;      //黄子的提亲列表信息
    [HideInInspector]
    public List<string> list_refuseInfo;  //拒绝提亲列表信息
    private List<GameObject> m_objs;     //生成的对象

    [HideInInspector]
    public GameObject targerObj;    //脚本的游戏对象

    void Start()
    {

    }

    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        tqInfoPanel = gameObject;
        list = new List<HZMarryInfo>();
        list_refuseInfo = new List<string>();
        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        m_template.SetActive(false);
        UpdateInfoList();
    }

    /// <summary>
    /// Keeps a proposal when its sex differs from the heir's, the juewei values differ by exactly 7
    /// in either direction, and the refusal list has no entry for the pair; an heir at juewei 9
    /// matches proposals at 2 or 16.
    /// </summary>
    public List<HZMarryInfo> GetCanMarryHuangzi(HuangZi mHz)
    {
        List<HZMarryInfo> tList = new List<HZMarryInfo>();

        for (int i = 0; i < list.Count; i++)
        {
            if (mHz.sex != list[i].temp.sex)
            {
                if (mHz.juewei == list[i].temp.juewei - 7 ||
                   mHz.juewei - 7 == list[i].temp.juewei)
                {
                    if (!IsInRefuseList(list[i].fatherName, list[i].temp.id, mHz.id))
                    {
                        tList.Add(list[i]);
                    }
                }
            }
        }
        return tList;
    }

    public void UpdateInfoList()
    {
        // Counts the rows needed: one header plus one row per proposal for each heir that has any.
        // Heirs with 2, 0 and 1 proposals need 3 + 0 + 2 = 5 rows.
        int count = 0;
        for (int i = 0; i < GameMain.GetInstance().Me.m_huangziList.Count; i++)
        {
            List<HZMarryInfo> tList = GetCanMarryHuangzi(GameMain.GetInstance().Me.m_huangziList[i]);
            count += tList.Count;
            if (tList.Count > 0)
            {
                count += 1;
            }

        }
        print(count + "    " + m_objs.Count);

        if (count <= m_objs.Count)
        {
            int childIndex = 0;
            // One pass over the heirs writes exactly count rows, so childIndex reaches count and
            // the while body runs once.
            while (childIndex < count)
            {
                int ij = childIndex;
                for (int j = 0; j < GameMain.GetInstance().Me.m_huangziList.Count; j++)
                {
                    List<HZMarryInfo> tList = GetCanMarryHuangzi(GameMain.GetInstance().Me.m_huangziList[j]);
                    if (tList.Count > 0)
                    {
                        // childIndex is set to ij after each heir, so this holds for every heir
                        // with proposals, and that heir's header is written first.
                        if (childIndex == ij)
                        {
                            FeiZi tFz = GameMain.GetInstance().Me.GetMyFeiZi(GameMain.GetInstance().Me.m_huangziList[j].motherId);
                            m_objs[ij].GetComponent<UiSlotTiQinItem>().SetInfo(true, GameMain.GetInstance().Me.m_huangziList[j].id, GameMain.GetInstance().Me.m_huangziList[j], tFz.name);
                            m_objs[ij].SetActive(true);
                            ij++;
                        }
                        for (int k = 0; k < tList.Count; k++)
                        {
                            m_objs[ij].GetComponent<UiSlotTiQinItem>().SetInfo(false, GameMain.GetInstance().Me.m_huangziList[j].id, tList[k].temp, tList[k].fatherName);
                            m_objs[ij].SetActive(true);
                            ij++;
                        }
                    }

                    childIndex = ij;
                }
            }
            // Rows past count are hidden, not destroyed, so later updates can reuse them.
            for (int i = count; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
        else
        {
            // Too few rows: fill the pool, recording in t1/t2 the heir and the next proposal where
            // it ran out (head: that heir's header is still to come), then create rows for the
            // remainder.
            int t1 = 0, t2 = 0;
            bool head = true;
            int ij;
            // The inner heir loop sets i = ij at each step, so i == ij marks the start of an heir
            // and triggers its header.
            for (int i = 0; i < m_objs.Count; i = ij)
            {
                ij = i;
                for (int j = 0; j < GameMain.GetInstance().Me.m_huangziList.Count; j++)
                {
                    t1 = j;
                    List<HZMarryInfo> tList = GetCanMarryHuangzi(GameMain.GetInstance().Me.m_huangziList[j]);
                    if (tList.Count > 0)
                    {
                        if (i == ij)
                        {
                            FeiZi tFz = GameMain.GetInstance().Me.GetMyFeiZi(GameMain.GetInstance().Me.m_huangziList[j].motherId);
                            m_objs[ij].GetComponent<UiSlotTiQinItem>().SetInfo(true, GameMain.GetInstance().Me.m_huangziList[j].id, GameMain.GetInstance().Me.m_huangziList[j], tFz.name);
                            m_objs[ij].SetActive(true);
                            ij++;
                            head = false;
                        }
                        t2 = 0;
                        // t2 ends as the index of the next proposal not yet shown. A 2-row pool
                        // and one heir with 3 proposals fills the header and proposal 0, leaving
                        // t1 0, t2 1 and head false.
                        for (int k = 0; k < tList.Count && ij < m_objs.Count; k++)
                        {
                            t2 = k + 1;

                            m_objs[ij].GetComponent<UiSlotTiQinItem>().SetInfo(false, GameMain.GetInstance().Me.m_huangziList[j].id, tList[k].temp, tList[k].fatherName);
                            m_objs[ij].SetActive(true);
                            ij++;
                            if (ij >= m_objs.Count)
                            {
                                break;
                            }
                        }

                        if (ij >= m_objs.Count)
                        {
                            break;
                        }
                    }
                    i = ij;
                }
            }

            // Resumes at the heir where the pool ran out; in the example above it creates rows for
            // proposals 1 and 2 of heir 0 with no new header. With an empty pool nothing was
            // filled, so every heir gets its header and rows here.
            for (int k = t1; k < GameMain.GetInstance().Me.m_huangziList.Count; k++)
            {
                List<HZMarryInfo> tList = GetCanMarryHuangzi(GameMain.GetInstance().Me.m_huangziList[k]);
                if (tList.Count > 0)
                {
                    // A header is created unless the pool already shows it; t2 and head are reset
                    // after the first heir so later heirs start fresh.
                    if (head)
                    {
                        GameObject tmp = UIManager.Instance.AddItem2Grid(m_template,true);
                        FeiZi tFz = GameMain.GetInstance().Me.GetMyFeiZi(GameMain.GetInstance().Me.m_huangziList[k].motherId);
                        tmp.GetComponent<UiSlotTiQinItem>().SetInfo(true, GameMain.GetInstance().Me.m_huangziList[k].id, GameMain.GetInstance().Me.m_huangziList[k], tFz.name);
                        m_objs.Add(tmp);
                    }
                    for (int j = t2; j < tList.Count; j++)
                    {
                        GameObject tmp = UIManager.Instance.AddItem2Grid(m_template,true);
                        tmp.GetComponent<UiSlotTiQinItem>().SetInfo(false, GameMain.GetInstance().Me.m_huangziList[k].id, tList[j].temp, tList[j].fatherName);
                        m_objs.Add(tmp);
                    }
                }
                t2 = 0;
                head = true;
            }
        }
    }

    /// <summary>
    /// Refusal entries are split on ',' into sender name, heir id, then the refused ids, each read
    /// from infos[2] on.
    /// </summary>
    public bool IsInRefuseList(string name, int hzID, int mHZid)
    {
        // Returns true when an entry has this sender name and heir id and lists mHZid. For
        // example, "x,12,5,7" marks heirs 5 and 7 against sender x's heir 12.
        for (int i = 0; i < list_refuseInfo.Count; i++)
        {
            string[] infos = list_refuseInfo[i].Split(',');
            if (name == infos[0] && int.Parse(infos[1]) == hzID)
            {
                // A matching entry with an empty third field ends the whole search with false, so
                // later entries for the same pair are not checked.
                if (!string.Empty.Equals(infos[2]))
                {
                    for (int j = 2; j < infos.Length; j++)
                    {
                        if (int.Parse(infos[j]) == mHZid)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    break;
                }
            }
        }
        return false;
    }
}
