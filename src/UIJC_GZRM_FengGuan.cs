/*
 * Panel for granting ranks to officials who have merit (gongxun above 0) and are not marked
 * isMingJiang. UpDateDaChenList shows one pooled slot per such official and hides any surplus. The
 * flow runs in order: a caller sets targetId, ShowFengGuanPanel previews the next rank,
 * AskFengGuan sends the request, and ShowFinishPanel shows the rank now held. After that, Update
 * closes the dialog after about three seconds.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIJC_GZRM_FengGuan : UIGamePanelBase
{
    public static UIJC_GZRM_FengGuan Instance;
    public static GameObject fgPanel;

    public GameObject m_template;

    public GameObject fengGuanPanel;
    //提示
    public GameObject fgTipPanel;
    public UILabel t_juewi;
    public UILabel t_bus;
    public UILabel t_bus_add;
     public UILabel t_agr;
    public UILabel t_agr_add;
    public UILabel t_pol;
    public UILabel t_pol_add;
    public UILabel t_mol;
    public UILabel t_mol_add;
    public UILabel t_name;
    public UISprite t_head;

    //结果
    public GameObject fgResultPanel;
    public UISprite c_head;
    public UILabel c_bus_add;
    public UILabel c_agr_add;
    public UILabel c_pol_add;
    public UILabel c_mol_add;
    public UILabel c_juewi;

    List<GameObject> m_objs;
    [HideInInspector]
    public int targetId;
    bool isShow;
    float cnt;
    /// <summary>
    /// Seconds left before the result dialog closes; it is restored to 3 after each close.
    /// </summary>
    int showTime = 3;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (isShow)
        {
            cnt += Time.deltaTime;
            if (cnt >= 1f)
            {
                // Subtracting instead of zeroing keeps the leftover fraction, so the countdown
                // ticks once per real second.
                cnt -= 1f;
                showTime--;
            }

            if (showTime <= 0)
            {
                fengGuanPanel.SetActive(false);
                showTime = 3;
                isShow = false;
                cnt = 0;
            }
        }
    }

    public override void Init()
    {
        Instance = this;
        fgPanel = this.gameObject;
        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        fengGuanPanel.SetActive(false);
        UpDateDaChenList();
    }

    public void UpDateDaChenList()
    {
        List<DaChenInfo> clist = GetNeedInfo();
        // Pool reuse: when there are at least as many officials as slots, every slot is refreshed
        // and clones are added for the rest. Otherwise only the first clist.Count slots are
        // refreshed and the remainder are hidden.
        if (m_objs.Count <= clist.Count)
        {

            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].name = string.Empty + clist[i].dachenid;
                m_objs[i].GetComponent<UiSlotFengGuan>().SetInfo(clist[i]);
                m_objs[i].SetActive(true);
            }
            for (int i = m_objs.Count; i < clist.Count; i++)
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.gameObject.name = string.Empty + clist[i].dachenid;
                obj.GetComponent<UiSlotFengGuan>().SetInfo(clist[i]);
                m_objs.Add(obj);
            }

        }
        else
        {
            for (int i = 0; i < clist.Count; i++)
            {
                m_objs[i].name = string.Empty + clist[i].dachenid;
                m_objs[i].GetComponent<UiSlotFengGuan>().SetInfo(clist[i]);
                m_objs[i].SetActive(true);
            }
            for (int i = clist.Count; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
        m_template.SetActive(false);
    }

    public void ShowFengGuanPanel()
    {
        fengGuanPanel.SetActive(true);
        fgResultPanel.SetActive(false);
        fgTipPanel.SetActive(true);

        DaChenInfo dcInfo = GameMain.GetInstance().Me.GetMyChenZi(targetId);
        DaChen dachen = GameData.GetInstance().GetDaChenInfo(false, (int)dcInfo.dachenid);
		int bus=0; // 武力
		int agr=0; // 财富
		int pol=0; // 政略
		int mol=0; // 智略

        // For an official who already holds a rank, that rank's reward1 is removed from each stat
        // to show base values. For example, xx_bus 50 with reward1 10 shows 40.
        if (dcInfo.guanzhi > 0)
        {
            Status status = GameData.GetInstance().GetDaChenStatus(dcInfo.guanzhi);
			bus = dcInfo.xx_bus - status.reward1;
			agr = dcInfo.xx_agr - status.reward1;
			pol = dcInfo.xx_pol - status.reward1;
			mol = dcInfo.xx_mol - status.reward1;
        }
        else
        {
			bus = dcInfo.xx_bus;
			agr = dcInfo.xx_agr;
			pol = dcInfo.xx_pol;
			mol = dcInfo.xx_mol;
        }
		t_agr.text = string.Empty + agr;
		t_bus.text = string.Empty + bus;
		t_mol.text = string.Empty + mol;
		t_pol.text = string.Empty + pol;
        t_name.text = string.Empty + dachen.name;

        //当前爵位描述
        int type = 28;
        // With no rank the preview shows type 28; otherwise it shows the next type, e.g. 30
        // becomes 31. A single reward1 is shown as the gain for all four stats.
        if (dcInfo.guanzhi != 0)
        {
            type = dcInfo.guanzhi + 1;
        }
        Status curStatus = GameData.GetInstance().GetDaChenStatus(type);
        t_juewi.text = string.Empty + curStatus.statusName;
        t_head.spriteName = string.Empty + dachen.headId;

        t_agr_add.text = "+" + curStatus.reward1;
        t_bus_add.text = "+" + curStatus.reward1;
        t_mol_add.text = "+" + curStatus.reward1;
        t_pol_add.text = "+" + curStatus.reward1;

    }

    //获得有功绩的大臣信息列表
    List<DaChenInfo> GetNeedInfo()
    {
        // A new list is built on every call, in the order of m_dachenList.
        List<DaChenInfo> cList = new List<DaChenInfo>();
        for (int i = 0; i < GameMain.GetInstance().Me.m_dachenList.Count; i++)
        {
            if (GameMain.GetInstance().Me.m_dachenList[i].gongxun > 0 && !GameMain.GetInstance().Me.m_dachenList[i].isMingJiang)
            {
                cList.Add(GameMain.GetInstance().Me.m_dachenList[i]);
            }
        }
        return cList;
    }

    //请求封爵
    public void AskFengGuan()
    {
        // Sends request type 9 with the chosen official's id; the result view comes later through
        // ShowFinishPanel.
        ToServer.GetInstance().AskFengJue(9, targetId);
    }
    //显示封爵成功
    public void ShowFinishPanel()
    {
        fgTipPanel.SetActive(false);
        fgResultPanel.SetActive(true);

        // Reads guanzhi as stored locally, so this shows the new rank only if the local data was
        // updated before the call.
        DaChenInfo dcInfo = GameMain.GetInstance().Me.GetMyChenZi(targetId);
        DaChen dachen = GameData.GetInstance().GetDaChenInfo(false, (int)dcInfo.dachenid);

        //当前爵位
        int type = (int)dcInfo.guanzhi;
        Status curStatus = GameData.GetInstance().GetDaChenStatus(type);
        c_juewi.text = string.Empty + curStatus.statusName;
        c_head.spriteName = string.Empty + dachen.headId;
        c_agr_add.text = "+" + curStatus.reward1;
        c_bus_add.text = "+" + curStatus.reward1;
        c_mol_add.text = "+" + curStatus.reward1;
        c_pol_add.text = "+" + curStatus.reward1;
        // Starts the Update countdown that closes the dialog.
        isShow = true;
    }

    public void CloseFengGuanPanel()
    {
        fengGuanPanel.SetActive(false);
    }

}
