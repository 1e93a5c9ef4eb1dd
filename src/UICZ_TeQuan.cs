/*
 * Shows VIP privilege rows for the player's VIP level. The template row doubles as the
 * current-level row (SetInfo mode 0), and the clones kept in m_objs show higher levels (mode 1).
 * The first update builds the clones; later updates reuse m_objs, refilling or hiding them. Init
 * must run before activation because it creates m_objs.
 */
using UnityEngine;
using System.Collections.Generic;
public class UICZ_TeQuan : UIGamePanelBase
{
    public static UICZ_TeQuan Instance;
    public static GameObject tequanPanel;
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
        tequanPanel = gameObject;
        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        // The first call on an empty m_objs creates the rows. The second call goes through the
        // reuse branch and refills those same rows.
        UpdateTeQuanList();
        UpdateTeQuanList();
    }
    //更改特权列表
    public void UpdateTeQuanList()
    {
        // Hidden first; it is shown again only for a VIP level above 0.
        m_template.SetActive(false);
        int currentVip = GameMain.GetInstance().Me.m_VipLevel;

        if (m_objs.Count == 0)
        {
            if (currentVip == 0)
            {
                // At VIP 0 every level is listed as an upcoming row and none as current.
                for (int i = 0; i < GameData.GetInstance().m_Template_TeQtuanData.Count; i++)
                {
                    GameObject item = UIManager.Instance.AddItem2Grid(m_template, true);
                    item.gameObject.name = GameData.GetInstance().m_Template_TeQtuanData[i].levelID.ToString();
                    item.GetComponent<UiSlotTeQuan>().SetInfo(1, GameData.GetInstance().m_Template_TeQtuanData[i]);
                    m_objs.Add(item);
                }
            }
            else if (currentVip == 10)
            {
                // At VIP 10 only the current row shows. Records are indexed by level minus one, so
                // level 10 reads entry 9.
                m_template.GetComponent<UiSlotTeQuan>().SetInfo(0, GameData.GetInstance().m_Template_TeQtuanData[currentVip - 1]);
                m_template.SetActive(true);
            }
            else
            {
                m_template.GetComponent<UiSlotTeQuan>().SetInfo(0, GameData.GetInstance().m_Template_TeQtuanData[currentVip - 1]);
                m_template.SetActive(true);

                // For example, VIP 3 with 10 records: the current row shows entry 2, and seven
                // clones show entries 3 to 9.
                for (int i = currentVip; i < GameData.GetInstance().m_Template_TeQtuanData.Count; i++)
                {
                    GameObject item = UIManager.Instance.AddItem2Grid(m_template, true);
                    item.gameObject.name = GameData.GetInstance().m_Template_TeQtuanData[i].levelID.ToString();
                    item.GetComponent<UiSlotTeQuan>().SetInfo(1, GameData.GetInstance().m_Template_TeQtuanData[i]);
                    m_objs.Add(item);
                }
            }
        }
        else
        {
            if (currentVip == 0)
            {
                // Clones are refilled by position, so clone i gets record i.
                for (int i = 0; i < m_objs.Count; i++)
                {
                    m_objs[i].gameObject.name = GameData.GetInstance().m_Template_TeQtuanData[i].levelID.ToString();
                    m_objs[i].GetComponent<UiSlotTeQuan>().SetInfo(1, GameData.GetInstance().m_Template_TeQtuanData[i]);
                }
            }
            else if (currentVip == 10)
            {
                m_template.GetComponent<UiSlotTeQuan>().SetInfo(0, GameData.GetInstance().m_Template_TeQtuanData[currentVip - 1]);
                m_template.SetActive(true);

                for (int i = 0; i < m_objs.Count; i++)
                {
                    // At VIP 10 every existing clone is hidden, because the template alone shows
                    // the current level.
                    m_objs[i].SetActive(false);
                }
            }
            else
            {
                m_template.GetComponent<UiSlotTeQuan>().SetInfo(0, GameData.GetInstance().m_Template_TeQtuanData[currentVip - 1]);
                m_template.SetActive(true);

                // The number of levels above the current one. With 10 records and VIP 3 this is 7:
                // clones 0 to 6 show entries 3 to 9, and any further clones are hidden.
                int active = GameData.GetInstance().m_Template_TeQtuanData.Count - currentVip;
                for (int i = 0; i < active; i++)
                {
                    m_objs[i].gameObject.name = GameData.GetInstance().m_Template_TeQtuanData[i + currentVip].levelID.ToString();
                    m_objs[i].GetComponent<UiSlotTeQuan>().SetInfo(1, GameData.GetInstance().m_Template_TeQtuanData[i + currentVip]);
                }
                for (int i = active; i < m_objs.Count; i++)
                {
                    m_objs[i].SetActive(false);
                }
            }
        }
    }
}
