/*
 * Manages envoy appointments. Each slot in shijie stands for a 1-based type, m_List holds the
 * appointed envoys, and SetInfo draws them into their slots along with the declaration text in
 * wjxy. Clicking an unlit slot opens the minister list to appoint someone, and clicking a lit slot
 * opens the reward panel for items 48 and 49. Declaration edits and rewards are sent through
 * ToServer.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIYXD_RenMianPanel : UIGamePanelBase
{

    public static UIYXD_RenMianPanel Instance;
    public static GameObject renmianPanel;

    /// <summary>
    /// The declaration text that SetXuanYanInfo shows.
    /// </summary>
    [HideInInspector]
    public string wjxy;

    public GameObject[] shijie;
    /// <summary>
    /// 1-based slot of the last clicked envoy slot; the reward requests use it to find the envoy.
    /// </summary>
    [HideInInspector]
    public int type;

    public UIGamePanelBase mcPanel;

    public GameObject xuanyanPanel;
    public UILabel m_xuanyan;
    public UIInput m_input;


    public GameObject m_scPanel;

    public UILabel item1_name;
    public UISprite item1_icon;
    public UILabel item1_have_num;
    public UILabel item1_more_num;
    public UILabel item1_detail;

    public UILabel item2_name;
    public UISprite item2_icon;
    public UILabel item2_have_num;
    public UILabel item2_more_num;
    public UILabel item2_detail;

    public GameObject infoPanel;

    /// <summary>
    /// The appointed envoys. Each type must be between 1 and shijie.Length, because SetInfo indexes
    /// shijie with type - 1.
    /// </summary>
    [HideInInspector]
    public List<ShiJie> m_List;

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Creates m_List and initialises the minister list and info panels; it must run before
    /// SetInfo.
    /// </summary>
    public override void Init()
    {
        Instance = this;
        renmianPanel = this.gameObject;
        mcPanel.Init();
        infoPanel.GetComponent<UIYXD_InfoPanel>().Init();

        m_List = new List<ShiJie>();
    }

    public override void OnActivePanel()
    {
        infoPanel.SetActive(false);
        xuanyanPanel.SetActive(false);
        mcPanel.gameObject.SetActive(false);
        m_scPanel.SetActive(false);
    }

    public void AskChuShiInfo()
    {
        ToServer.GetInstance().AskFindChuShiInfo();
    }

    public void ActiveInfoPanel()
    {
        infoPanel.SetActive(true);
        infoPanel.GetComponent<UIYXD_InfoPanel>().OnActivePanel();
    }

    //设置人面界面信息
    public void SetInfo()
    {
        //初始化
        for (int i = 0; i < shijie.Length; i++)
        {
            // First resets every slot to empty (head sprite "0", light off), so a slot whose envoy
            // is no longer in m_List ends up cleared.
            shijie[i].transform.Find("head").GetComponent<UISprite>().spriteName = "0";
            shijie[i].transform.Find("txt_name").GetComponent<UILabel>().text = string.Empty;
            shijie[i].transform.Find("light").gameObject.SetActive(false);
            shijie[i].transform.Find("txt_renmian").gameObject.SetActive(true);
        }
        //数据恢复
        for (int i = 0; i < m_List.Count; i++)
        {
            // Then fills the slot for each listed envoy with that minister's head and name.
            DaChen dcInfo = GameData.GetInstance().GetDaChenInfo(false, m_List[i].dcID);
            int index = m_List[i].type;
            shijie[index-1].transform.Find("head").GetComponent<UISprite>().spriteName = ""+dcInfo.headId;
            shijie[index-1].transform.Find("txt_name").GetComponent<UILabel>().text = ""+dcInfo.name;
            shijie[index-1].transform.Find("txt_renmian").gameObject.SetActive(false);
        }

        //设置宣言
        SetXuanYanInfo();
    }
    //通过type获取大臣Id
    public int GetShiJieId(int type)
    {
        // Returns the dcID of the first envoy with this type, or 0 when there is none.
        int dcId = 0;
        for(int i = 0;i< m_List.Count;i++)
        {
            if(type == m_List[i].type)
            {
                dcId = m_List[i].dcID;
                break;
            }
            
        }
        return dcId;
    }
    //通过type获取对应的使节
    public ShiJie? GetShiJie(int type)
    {
        // Returns null when no envoy has this type; ShowPropPanel ignores null.
        for (int i = 0; i < m_List.Count; i++)
        {
            if (type == m_List[i].type)
            {
                return m_List[i];
            }
        }
        return null;
    }

    //设置宣言信息
    public void SetXuanYanInfo()
    {
        m_xuanyan.text = wjxy;
    }

    public void ShowEditPanel()
    {
        xuanyanPanel.SetActive(true);
    }

    //进入名臣列表
    public void ActiveMingChengLieBiao(GameObject btn)
    {
        // Maps the clicked slot to its 1-based type; if btn is not a slot, type keeps its previous
        // value. An unlit slot opens the minister list for that type, and a lit slot shows the
        // reward panel for its envoy.
        for (int i = 0; i < shijie.Length; i++)
        {
            if (btn == shijie[i])
            {
                type = i + 1;
                break;
            }
        }

        if (!btn.transform.Find("light").gameObject.activeSelf)
        {
            mcPanel.gameObject.SetActive(true);
            mcPanel.OnActivePanel();
            UIYXD_RM_MingChen.Instance.UpdateList(type);
        }
        else
        {
            ShowPropPanel(GetShiJie(type));
        }
    }

    //显示灯光
    public void ShowLight()
    {
        // Lights every slot whose head sprite is not "0", which after SetInfo means every slot
        // that holds an envoy.
        for(int i = 0;i< shijie.Length;i++)
        {
            if(shijie[i].transform.Find("head").GetComponent<UISprite>().spriteName != "0")
            {
                shijie[i].transform.Find("light").gameObject.SetActive(true);
            }
        }
    }

    //显示道具面板
    public void ShowPropPanel(ShiJie? mSj)
    {
        // For items 48 and 49, shows the description, icon, name and how many the player owns,
        // plus the num1 and num2 counts stored on the envoy.
        if (mSj == null)
            return;
        ShiJie sj = mSj.Value;
        ItemInfo item = GameData.GetInstance().GetItemInfo(48);
        item1_detail.text = item.detail;
        item1_icon.spriteName = "" + item.iconId;
        item1_name.text = "" + item.name;
        item1_more_num.text = "剩余：" + GameMain.GetInstance().Me.GetNumOfProp(item.id);
        item1_have_num.text = "" + sj.num1;

        item = GameData.GetInstance().GetItemInfo(49);
        item2_detail.text = item.detail;
        item2_icon.spriteName = "" + item.iconId;
        item2_name.text = "" + item.name;
        item2_more_num.text = "剩余：" + GameMain.GetInstance().Me.GetNumOfProp(item.id);
        item2_have_num.text = "" + sj.num2;

        m_scPanel.SetActive(true);
    }

    /// <summary>
    /// Sends item 48 to the envoy of the current type; the id is 0 if that slot is empty.
    /// </summary>
    public void AskShangCiSj1()
    {
        ToServer.GetInstance().AskShangCiShiJie(GetShiJieId(type), 48);
    }

    public void AskShangCiSj2()
    {
        ToServer.GetInstance().AskShangCiShiJie(GetShiJieId(type), 49);
    }

    /// <summary>
    /// Empty input is rejected with a message. Otherwise the panel closes, the text goes to the
    /// server and the field is cleared.
    /// </summary>
    public void AskChanegeXuan()
    {
        if (m_input.GetComponent<UIInput>().value != string.Empty)
        {
            xuanyanPanel.SetActive(false);
            ToServer.GetInstance().AskChangeXuanYan(m_input.GetComponent<UIInput>().value);
            m_input.GetComponent<UIInput>().value = string.Empty;
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("请输入内容");
        }
    }

    /// <summary>
    /// SetInfo redraws the slots and also turns every light off.
    /// </summary>
    public void CloseScPanel()
    {
        m_scPanel.SetActive(false);
        SetInfo();
    }

    public void AskResetXuan()
    {
        m_input.GetComponent<UIInput>().value = string.Empty;
    }
}
