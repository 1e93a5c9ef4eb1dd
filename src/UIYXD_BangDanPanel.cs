/*
 * Shows one of two leaderboards, chosen by type 1 or 2, together with the player's own standing in
 * it. AskMingXingPang and AskRenQiPang each set type, highlight their tab and send request id 37
 * or 38. UpdateList then draws rows from GameMain.m_PangDanInfo and fills the player's own entry
 * from GetMyPaiMing and GetMyPangDanInfo. Row objects are pooled in m_objs, which Init creates, so
 * Init must run before UpdateList.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIYXD_BangDanPanel : UIGamePanelBase {
    public static UIYXD_BangDanPanel Instance;
    public static GameObject bangdanPanel;
    /// <summary>
    /// Kept inactive; UIManager.AddItem2Grid clones it whenever the data holds more rows than the
    /// pool.
    /// </summary>
    public GameObject m_template;
    public GameObject flag_mx;
    public GameObject flag_rq;
    public UILabel my_pm;  //我得排名
    public UILabel lab_type;
    public UILabel curValue;
    public UILabel lab_win;
    public UILabel winValue;
    List<GameObject> m_objs;
    public GameObject[] m_btns;
    /// <summary>
    /// Holds 1 or 2, and 36 + type gives back the id that was requested (37 or 38), which
    /// UpdateList passes to every row.
    /// </summary>
    int type;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void Init() {
        Instance = this;
        bangdanPanel = gameObject;
        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        my_pm.text = "0";
        m_template.SetActive(false);
        AskMingXingPang();
    }

    /// <summary>
    /// Puts every tab into its Background1 look, then switches only btn to Background2. Each tab
    /// needs children with exactly those names, or Find returns null and the call throws.
    /// </summary>
    public void SelectBtn(GameObject btn)
    {
        for (int i = 0; i < m_btns.Length; i++)
        {
            m_btns[i].transform.Find("Background2").gameObject.SetActive(false);
            m_btns[i].transform.Find("Background1").gameObject.SetActive(true);
        }
        btn.transform.Find("Background1").gameObject.SetActive(false);
        btn.transform.Find("Background2").gameObject.SetActive(true);
    }

    public void AskMingXingPang()
    {
        type = 1;
        SelectBtn(m_btns[0]);
        ToServer.GetInstance().AskPaihangbangData(37);
    }

    public void AskRenQiPang()
    {
        type = 2;
        SelectBtn(m_btns[1]);
        ToServer.GetInstance().AskPaihangbangData(38);
    }

    public void UpdateList()
    {
        // With a pool of 5 and 8 entries, rows 0–4 are refilled and 3 clones are added. With a
        // pool of 8 and 3 entries, rows 0–2 are refilled and rows 3–7 are hidden. Equal counts
        // take this branch and add nothing.
        if (m_objs.Count <= GameMain.GetInstance().m_PangDanInfo.Count)
        {
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotPdThour>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i],36 + type);
                m_objs[i].SetActive(true);
            }
            for (int i = m_objs.Count; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                GameObject clone = UIManager.Instance.AddItem2Grid(m_template, true);
                clone.gameObject.name = "" + (i + 1);
                clone.GetComponent<UiSlotPdThour>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i],36 + type);
                m_objs.Add(clone);
            }
        }
        else
        {
            for (int i = 0; i < GameMain.GetInstance().m_PangDanInfo.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotPdThour>().SetInfo(i + 1, GameMain.GetInstance().m_PangDanInfo[i], 36 + type);
                m_objs[i].SetActive(true);
            }
            for (int i = GameMain.GetInstance().m_PangDanInfo.Count; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }
        }

        int mynumber = GameMain.GetInstance().GetMyPaiMing();
        // A rank of 0 is shown as "100+".
        if (mynumber == 0)
        {
            my_pm.text = "100+";
        }
        else
        {
            my_pm.text = "" + mynumber;
        }
        string zhenrong = "0";
        string win = "0";

        // Null leaves both values at "0". Otherwise the entry must hold at least three
        // comma-separated fields.
        string mydacheninfo = GameMain.GetInstance().GetMyPangDanInfo();
        if (mydacheninfo != null)
        {
            string[] info_list = mydacheninfo.Split(',');
            zhenrong = info_list[1];
            win = info_list[2];
        }

        if (type == 1)
        {
            flag_mx.SetActive(true);
            flag_rq.SetActive(false);
            lab_type.text = "我的明星：";
            lab_win.text = "连胜数：";
            winValue.text = win;
            if (mydacheninfo != null)
            {
                // The second field is parsed as an id for the GetDaChenInfo lookup, so it must be
                // numeric here.
                DaChen dachenInfo = GameData.GetInstance().GetDaChenInfo(int.Parse(zhenrong));
                curValue.text = dachenInfo.name;
            }
            else
            {
                curValue.text = "无";
            }
        }
        else if (type == 2)
        {
            flag_mx.SetActive(false);
            flag_rq.SetActive(true);
            lab_type.text = "我的人气：";
            lab_win.text = "总胜场：";
            // For type 2 the fields swap places: the third field goes to curValue and the second
            // to winValue.
            curValue.text = win;
            winValue.text = zhenrong;
        }

    }

}
