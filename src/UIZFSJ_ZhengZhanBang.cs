/*
 * Shows the player's rank, the current conquest level and a ranking list built from GameMain's
 * m_PangDanInfo. Row objects are cloned from m_template into the grid and kept in m_objs. Later
 * refreshes reuse those rows, add new ones only when the list grows, and hide extras when it
 * shrinks. The panel refreshes each time it becomes active.
 */
using System.Collections.Generic;
using Att;

public class UIZFSJ_ZhengZhanBang : UIGamePanelBase
{
    public static UIZFSJ_ZhengZhanBang Instance;
    public static UnityEngine.GameObject zzbPanel = null;
    public UILabel paiming;
    public UILabel curInfo;

    [UnityEngine.HideInInspector]
    public int curValue;

    public UnityEngine.GameObject m_template;
    private List<UnityEngine.GameObject> m_objs;

    void Start()
    {

    }

    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        zzbPanel = this.gameObject;
        m_objs = new List<UnityEngine.GameObject>();
    }

    public override void OnActivePanel()
    {
        UpdateInfoList();
    }

    void UpdateInfoList()
    {
        int pm = GameMain.GetInstance().GetMyPaiMing();
        // A rank of 0 is shown as "100+".
        if (pm == 0)
        {
            paiming.text = "100+";
        }
        else
        {
            paiming.text = "" + pm;
        }

        // curValue packs three numbers: for example, 12034 gives cityId 12 and cityLevel 34, so
        // best 3 and levelNo 4, and the lookup key is "12-3-4".
        int cityId = curValue / 1000;
        int cityLevel = curValue % 1000;
        int best = cityLevel / 10;
        int levelNo = cityLevel % 10;
        ZhengZhanLevelData zz = GameData.GetInstance().GetZZLevelName(cityId + "-" + best + "-" + levelNo);
        curInfo.text = cityId + "-" + best.ToString() + "." + zz.cityName + "  进攻" + zz.levelName;

        //加载更新列表数据
        if (m_objs.Count < GameMain.GetInstance().m_PangDanInfo.Count)
        {
            ///更新现有Grid列表中物品信息
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotTxtPd>().SetInfo(i+1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_objs[i].SetActive(true);
            }

            // Rows for the extra entries are created from the template and named by their 1-based
            // position.
            for (int i = m_objs.Count; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                UnityEngine.GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.gameObject.name = "" + (i + 1);
                
                obj.GetComponent<UiSlotTxtPd>().SetInfo(i+1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_objs.Add(obj);
            }
        }
        else
        {
            // A shorter list fills its rows and hides the rest, kept for reuse.
            for (int i = 0; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotTxtPd>().SetInfo(i+1, GameMain.GetInstance().m_PangDanInfo[i]);
                m_objs[i].SetActive(true);
            }
            for (int i = GameMain.GetInstance().m_PangDanInfo.Count; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
        // The template stays hidden so it never appears as a row.
        m_template.SetActive(false);
    }
}
