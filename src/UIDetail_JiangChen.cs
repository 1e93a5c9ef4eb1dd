/*
 * Drives the detail panel for one DaChen. SetDetailInfo fills the base labels and stores the id in
 * curDcID; the sub-panel methods for wash points, breakthrough and luanzhan skills all read
 * curDcID, so SetDetailInfo must run first. Static data comes from GameData.GetDaChenInfo and
 * per-player state from GetMyChenZi. The wash and breakthrough sub-panels are hidden on each
 * activation and open only while UIManager.isNextOpen is true. The Ask methods only send requests
 * through ToServer.
 */
using UnityEngine;

public class UIDetail_JiangChen : UIGamePanelBase {
  public static UIDetail_JiangChen Instance;
  public static GameObject jiangChenInfoPanel;

  public UILabel m_name;
  public UILabel m_level;
  public UILabel m_jungong;
  public UILabel m_speciality;
  public UILabel m_detail;
  public UILabel m_zizhi_business;
  public UILabel m_zizhi_agriculture;
  public UILabel m_zizhi_molitary;
  public UILabel m_zizhi_politics;
  public UILabel m_business;
    public UILabel bus_czd;
    public UILabel bus_zz;
    public UILabel bus_per;
    public UISlider bus_jindu;


    public UILabel agr_czd;
    public UILabel agr_zz;
    public UILabel agr_per;
    public UISlider agr_jindu;

    public UILabel pol_czd;
    public UILabel pol_zz;
    public UILabel pol_per;
    public UISlider pol_jindu;

    public UILabel mol_czd;
    public UILabel mol_zz;
    public UILabel mol_per;
    public UISlider mol_jindu;

    public UILabel propNum;

  public UILabel m_agriculture;
  public UILabel m_politics;
  public UILabel m_molitary;
  public UISprite m_head;

  public GameObject btn_xd;	//洗点按钮
  public GameObject btn_tp;	//突破按钮

  public UIAtlas dachen;
  public UIAtlas mingjiang;

//	突破面板
  public GameObject topoPanel;

  //洗点信息
  public GameObject xidianPanel;
  public UILabel xsd_num;
  public UILabel cur_bus;
  public UILabel cur_agr;
  public UILabel cur_mol;
  public UILabel cur_pol;
  public UILabel xd_bus;
  public UILabel xd_agr;
  public UILabel xd_pol;
  public UILabel xd_mol;

//	乱战技能面板
  public GameObject lzjPanel;
  public UILabel cur_money;
  public UILabel cur_propNum;
  public GameObject[] skillItem;
  /// <summary>
  /// Only reset to false here, in ActiveLuanZhanSkillPanel; nothing else in this class reads it.
  /// </summary>
  [HideInInspector]
  public bool isStar;
  public GameObject btn_lzj;

  /// <summary>
  /// Id of the DaChen last passed to SetDetailInfo; every sub-panel and request method in this
  /// class works on it.
  /// </summary>
  [HideInInspector]
  public int curDcID;
  bool curType;
     
	// Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
    void Update () {
	
	}

    public override void Init()
    {
        Instance = this;
        jiangChenInfoPanel = gameObject;
        }


    /// <summary>
    /// Each activation starts with the breakthrough and wash-point sub-panels closed.
    /// </summary>
    public override void OnActivePanel()
    {
        topoPanel.SetActive(false);
        xidianPanel.SetActive(false);
    }

    /// <summary>
    /// //true 名将
    /// </summary>
    /// <param name="isMingJiang"></param>
    /// <param name="dcId"></param>
  public void SetDetailInfo(bool isMingJiang , int dcId)
    {
        // Player state such as level, points and ZiZhi parts comes from GetMyChenZi, while name,
        // detail, head and speciality come from the static table chosen by isMingJiang; neither is
        // null-checked, so both must exist for dcId.
        DaChenInfo mDaChenInfo = GameMain.GetInstance().Me.GetMyChenZi(dcId);
        DaChen dachenValue = GameData.GetInstance().GetDaChenInfo(isMingJiang, dcId);
        curDcID = dcId;
        curType = isMingJiang;
        m_name.text = dachenValue.name;
        m_level.text = "" + mDaChenInfo.level;
        m_jungong.text = "" + mDaChenInfo.jungong;
        m_detail.text = "" + dachenValue.detail;
        // Displayed ZiZhi is the base plus GetDetailValueForType for the same attribute. The type
        // codes are 1 business, 2 agriculture, 3 politics and 4 military, and the same codes are
        // used throughout this class.
        m_zizhi_agriculture.text = "" + (mDaChenInfo.zizhi_agriculture + mDaChenInfo.GetDetailValueForType(2));
        m_zizhi_business.text = "" + (mDaChenInfo.zizhi_business + mDaChenInfo.GetDetailValueForType(1));
        m_zizhi_molitary.text = "" + (mDaChenInfo.zizhi_molitary + mDaChenInfo.GetDetailValueForType(4));
        m_zizhi_politics.text = "" + (mDaChenInfo.zizhi_politics + mDaChenInfo.GetDetailValueForType(3));

        // Each attribute value shown is the sum of its xx_ and jc_ parts.
        m_business.text = "" + (mDaChenInfo.xx_bus + mDaChenInfo.jc_bus);
        m_agriculture.text = "" + (mDaChenInfo.xx_agr + mDaChenInfo.jc_agr);
        m_molitary.text = "" + (mDaChenInfo.xx_mol + mDaChenInfo.jc_mol);
        m_politics.text = "" + (mDaChenInfo.xx_pol + mDaChenInfo.jc_pol);
        // MingJiang heads use the mingjiang atlas and hide the breakthrough, wash and skill
        // buttons; other DaChen use the dachen atlas and show them.
        if (isMingJiang)
        {
            m_head.atlas = mingjiang;
            btn_tp.SetActive(false);
            btn_xd.SetActive(false);
            btn_lzj.SetActive(false);
        }
        else
        {
            m_head.atlas = dachen;
            btn_tp.SetActive(true);
            btn_xd.SetActive(true);
            btn_lzj.SetActive(true);
        }
        m_head.spriteName = "" + dachenValue.headId;

        // A one-character speciality is a single code from 1 to 6, shown with its full
        // two-character name; a code outside 1-6 leaves the label's previous text in place.
        if (dachenValue.speciality.Length ==1)
        {
            int spec = int.Parse(dachenValue.speciality);
            if (spec == 1)
            {
                m_speciality.text = "商业";
            }
            else
            if (spec == 2)
            {
                m_speciality.text = "农业";
            }
            else
            if (spec == 3)
            {
                m_speciality.text = "政治";
            }
            else
            if (spec == 4)
            {
                m_speciality.text = "军事";
            }
            else
            if (spec == 5)
            {
                m_speciality.text = "无双";
            }
            else
            if (spec == 6)
            {
                m_speciality.text = "平衡";
            }
        }
        else
        {
            // Longer strings are codes joined by '、', e.g. '1、3' becomes '商、政'. Codes 5 and 6 keep
            // their full names, any other code adds an empty entry, and int.Parse throws on a
            // non-numeric part.
            string str = string.Empty;
            string[] temp = dachenValue.speciality.Split('、');
            for (int i = 0; i < temp.Length; i++)
            {
                int spec = int.Parse(temp[i]);
                string s = string.Empty;
                if (spec == 1)
                {
                    s = "商";
                }
                else
                    if (spec == 2)
                    {
                        s = "农";
                    }
                    else
                        if (spec == 3)
                        {
                            s = "政";
                        }
                        else
                            if (spec == 4)
                            {
                                s = "军";
                            }
                            else
                                if (spec == 5)
                                {
                                    s = "无双";
                                }
                                else
                                    if (spec == 6)
                                    {
                                        s = "平衡";
                                    }
                if (str == string.Empty)
                {
                    str = s;
                }
                else
                {
                    str = str + "、" + s;
                }
            }
            m_speciality.text = str;
        }
    }

  // 洗点操作
  public void ActiveXiDianPanel()
  {
        // While UIManager.isNextOpen is false the sub-panel stays closed and a tip box says the
        // feature opens in a later version.
        if (! UIManager.isNextOpen)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("下个版本开放");
            return;
        }
       xidianPanel.SetActive(true);
  
       SetXiDianInfo();
  }

  /// <summary>
  /// Shows, for each attribute, the total ZiZhi and its GetDetailValueForType part, colouring the
  /// part red when it is zero and green otherwise. It also shows the count of prop 56.
  /// </summary>
  public void SetXiDianInfo()
   {
        DaChenInfo mChenZi = GameMain.GetInstance().Me.GetMyChenZi(curDcID);
        cur_bus.text = "" + mChenZi.GetTotalZiZhiValue(1);
        cur_agr.text = "" + mChenZi.GetTotalZiZhiValue(2);
        cur_pol.text = "" + mChenZi.GetTotalZiZhiValue(3);
        cur_mol.text = "" + mChenZi.GetTotalZiZhiValue(4);


        xd_bus.text = "" + mChenZi.GetDetailValueForType(1);
        xd_agr.text = "" + mChenZi.GetDetailValueForType(2);
        xd_pol.text = "" + mChenZi.GetDetailValueForType(3);
        xd_mol.text = "" + mChenZi.GetDetailValueForType(4);

        if (mChenZi.GetDetailValueForType(1) == 0)
        {           
            xd_bus.color = Color.red;
        }
        else
        {
            xd_bus.color = Color.green;
        }
        if (mChenZi.GetDetailValueForType(2) == 0)
        {
            xd_agr.color = Color.red;
        }
        else
        {
            xd_agr.color = Color.green;
        }
        if (mChenZi.GetDetailValueForType(3) == 0)
        {
            xd_pol.color = Color.red;
        }
        else
        {
            xd_pol.color = Color.green;
        }
        if(mChenZi.GetDetailValueForType(4) == 0)
        {            
            xd_mol.color = Color.red;
        }
        else
        {
            xd_mol.color = Color.green;
        }
        xsd_num.text = "" + GameMain.GetInstance().Me.GetNumOfProp(56); 
  }

  /// <summary>
  /// Only sends the request for curDcID; no local check is made first.
  /// </summary>
  public void AskXiDian()
  {
       ToServer.GetInstance().AskXiDianDC(curDcID);
  }

  //  突破操作
  public void ActiveToPoInfo()
  {
        if (!UIManager.isNextOpen)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("下个版本开放");
            return;
        }

        topoPanel.SetActive(true);
        SetTuPoInfo();
  }

  /// <summary>
  /// Each of the four blocks parses a tb_ string of the form 'czd,t' and derives four values: cap =
  /// 80 + 80*czd; bar = the stored czd_ field / cap, clamped to 1; shown ZiZhi = total minus czd,
  /// with '+czd' appended when czd is nonzero; chance = 20*(t+1)% plus 2% per level of the first
  /// m_shenxianLevel entry. Example: tb_bus '2,1' with czd_bus 200 shows 200/240, a bar of 0.83 and
  /// 40%.
  /// </summary>
  public void SetTuPoInfo()
  {
        DaChenInfo mChenZi = GameMain.GetInstance().Me.GetMyChenZi(curDcID);

        // The count of prop 101 is shown once for all four attributes.
        propNum.text = "" + GameMain.GetInstance().Me.GetNumOfProp(101);
        
       
        string[] text;
        int  czd, t;
        int maxczd;

        int zzNum;
//商业突破
        
        text = mChenZi.tb_bus.Split(',');
        czd = int.Parse(text[0]);
        t = int.Parse(text[1]);
        maxczd = 80 + 80 * czd;

        // Writes the id and czd_bus to the Unity log on every refresh.
        print("tb   " + mChenZi.dachenid + "  " + mChenZi.czd_bus);

        bus_czd.text = "" + mChenZi.czd_bus + "/" + maxczd;
        float bus_fenzi = (float)mChenZi.czd_bus;
        float bus_fenmu = (float)maxczd;
        float bus_tbper = bus_fenzi / bus_fenmu;
        // The clamp keeps the slider full when the stored value exceeds the cap.
        if (bus_tbper > 1)
        {
            bus_tbper = 1;
        }
        bus_jindu.value = bus_tbper;

        zzNum = mChenZi.GetTotalZiZhiValue(1) - czd;
        if (czd == 0)
        {
            bus_zz.text = "" + zzNum;
        }
        else
        {
            bus_zz.text = "" + zzNum + "  +" + czd;
        }

        int busTbPer = 20 * (t+1);
        // Every attribute reads index 0 of m_shenxianLevel, so all four bonus figures are equal;
        // the level is cast to int before doubling.
        int busDuiYingPer = 2 * (int)GameMain.GetInstance().Me.m_shenxianLevel[0];

        bus_per.text = "" + busTbPer + "%" + "  +"+busDuiYingPer+"%";

//农业突破

        text = mChenZi.tb_agr.Split(',');
        czd = int.Parse(text[0]);
        t = int.Parse(text[1]);
        maxczd = 80 + 80 * czd;
        agr_czd.text = "" + mChenZi.czd_agr + "/" + maxczd;
        float agr_fenzi = (float)mChenZi.czd_agr;
        float agr_fenmu = (float)maxczd;
        float agr_tbper = agr_fenzi / agr_fenmu;
        if (agr_tbper > 1)
        {
            agr_tbper = 1;
        }
        agr_jindu.value = agr_tbper;

        zzNum = mChenZi.GetTotalZiZhiValue(2) - czd;
        if (czd == 0)
        {
            agr_zz.text = "" + zzNum;
        }
        else
        {
            agr_zz.text = "" + zzNum + "  +" + czd;
        }

        busTbPer = 20 * (t+1);
        busDuiYingPer = 2 * (int)GameMain.GetInstance().Me.m_shenxianLevel[0];

        agr_per.text = "" + busTbPer + "%" + "  +"+busDuiYingPer+"%";
// 政治突破
        text = mChenZi.tb_pol.Split(',');
        czd = int.Parse(text[0]);
        t = int.Parse(text[1]);
        maxczd = 80 + 80 * czd;
        pol_czd.text = "" + mChenZi.czd_pol + "/" + maxczd;
        float pol_fenzi = (float)mChenZi.czd_pol;
        float pol_fenmu = (float)maxczd;
        float pol_tbper = pol_fenzi / pol_fenmu;
        if (pol_tbper > 1)
        {
            pol_tbper = 1;
        }
        pol_jindu.value = pol_tbper;

        zzNum = mChenZi.GetTotalZiZhiValue(3) - czd;
        if (czd == 0)
        {
            pol_zz.text = "" + zzNum;
        }
        else
        {
            pol_zz.text = "" + zzNum + "  +" + czd;
        }

        busTbPer = 20 * (t+1);
        busDuiYingPer = 2 * (int)GameMain.GetInstance().Me.m_shenxianLevel[0];
        pol_per.text = "" + busTbPer + "%" + "  +"+busDuiYingPer+"%";
// 军事突破
        text = mChenZi.tb_mol.Split(',');
        czd = int.Parse(text[0]);
        t = int.Parse(text[1]);
        maxczd = 80 + 80 * czd;
        mol_czd.text = "" + mChenZi.czd_mol + "/" + maxczd;
        float mol_fenzi = (float)mChenZi.czd_mol;
        float mol_fenmu = (float)maxczd;
        float mol_tbper = mol_fenzi / mol_fenmu;
        if (mol_tbper > 1)
        {
            mol_tbper = 1;
        }
        mol_jindu.value = mol_tbper;

        zzNum = mChenZi.GetTotalZiZhiValue(4) - czd;
        if (czd == 0)
        {
            mol_zz.text = "" + zzNum;
        }
        else
        {
            mol_zz.text = "" + zzNum + "  +" + czd;
        }

        busTbPer = 20 * (t+1);
        busDuiYingPer = 2 * (int)GameMain.GetInstance().Me.m_shenxianLevel[0];
        mol_per.text = "" + busTbPer + "%" + "  +"+busDuiYingPer+"%";
  }

  public void AskToPoForBus()
  {
      //已达突破上限
        DaChenInfo mChenZi = GameMain.GetInstance().Me.GetMyChenZi(curDcID);
        // Each AskToPo method refuses locally once the first field of its tb_ string reaches 20.
        // Otherwise it asks the server, passing attribute code 1 business, 2 agriculture, 3
        // politics or 4 military.
        string[] temp = mChenZi.tb_bus.Split(',');
        int czd = int.Parse(temp[0]);
        if (czd >= 20)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("已达突破上限");
            return;
        }

        ToServer.GetInstance().AskTuBoDC(mChenZi.dachenid , 1);
  }

  /// <summary>
  /// Same cap rule as the business version, sending code 2.
  /// </summary>
  public void AskToPoForAgr()
  {
        DaChenInfo mChenZi = GameMain.GetInstance().Me.GetMyChenZi(curDcID);
        string[] temp = mChenZi.tb_agr.Split(',');
        int czd = int.Parse(temp[0]);
        if (czd >= 20)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("已达突破上限");
            return;
        }
       ToServer.GetInstance().AskTuBoDC(mChenZi.dachenid, 2);
  }

  /// <summary>
  /// Same cap rule, sending code 3.
  /// </summary>
  public void AskToPoForPol()
  {
        DaChenInfo mChenZi = GameMain.GetInstance().Me.GetMyChenZi(curDcID);
        string[] temp = mChenZi.tb_pol.Split(',');
        int czd = int.Parse(temp[0]);
        if (czd >= 20)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("已达突破上限");
            return;
        }
       ToServer.GetInstance().AskTuBoDC(mChenZi.dachenid, 3);
  }

  /// <summary>
  /// Same cap rule, sending code 4.
  /// </summary>
  public void AskToPoForMol()
  {
        DaChenInfo mChenZi = GameMain.GetInstance().Me.GetMyChenZi(curDcID);
        string[] temp = mChenZi.tb_mol.Split(',');
        int czd = int.Parse(temp[0]);
        if (czd >= 20)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("已达突破上限");
            return;
        }
       ToServer.GetInstance().AskTuBoDC(mChenZi.dachenid, 4);
  }

  /// <summary>
  /// Requests use of prop 101 for curDcID; unlike the AskToPo methods, it makes no cap check.
  /// </summary>
  public void AskToPoForProp()
  {
      ToServer.GetInstance().AskUseProp(1, 101, curDcID, 29);
  }

  // 乱战技能操作
  public void ActiveLuanZhanSkillPanel()
  {
       // Opening the skill panel resets isStar, shows money and the count of prop 39, and hands
       // each slot the DaChen together with its 1-based skill index.
       isStar = false;
       lzjPanel.SetActive(true);
       cur_money.text = "" + GameMain.GetInstance().Me.m_nationalPower.m_money;
       cur_propNum.text = "" + GameMain.GetInstance().Me.GetNumOfProp(39);
       
       DaChenInfo mDCInfo = GameMain.GetInstance().Me.GetMyChenZi(curDcID);
       for (int i = 0; i < skillItem.Length; i ++)
       {
          skillItem[i].GetComponent<UiSlotSkillItem>().SetInfo(mDCInfo , i +1);
       }
  }

  /// <summary>
  /// Destroys the panel object outright, whereas ClosePanel hands the button to
  /// UIManager.ClosePanel.
  /// </summary>
  public void CloseSelfPanel()
  {
      Destroy(gameObject);
  }

  public void ClosePanel(GameObject btn)
  {
      UIManager.Instance.ClosePanel(btn);
  }
}
