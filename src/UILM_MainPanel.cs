/*
 * Shows the player's league: level, name, wealth, member count, id, experience bar, notice, the
 * player's own post and contribution, and the latest league event. Init creates myLm and selfInfo,
 * and the other league panels read them through Instance. SetPanelInfo copies both into the labels
 * on Start and each time the panel opens. The notice editor sends its text to the server as type
 * 3.
 */
using UnityEngine;

public class UILM_MainPanel : UIGamePanelBase {

    public static UILM_MainPanel Instance;
    public static GameObject lmmainPanel;

    /// <summary>
    /// 联盟基本信息
    /// </summary>
    public UISprite lm_level;
    public UILabel lm_name;
    public UILabel lm_money;
    public UILabel lm_memNum;
    public UILabel lm_id;
    public UILabel lm_exp;
    public UILabel lm_gonggao;
    public GameObject jindutiao;

    /// <summary>
    /// 联盟公告编辑
    /// </summary>
    public GameObject editPanel;
    public UIInput m_input;

    /// <summary>
    /// 自己的信息
    /// </summary>
    public GameObject btn_modify;
    public UILabel my_position;
    public UILabel my_contribution;
    public UILabel lm_mz;

    /// <summary>
    /// 上次行动
    /// </summary>
    public UILabel last_name;
    public UILabel last_event;
    public GameObject btn_chakan;

    [HideInInspector]
    public lmMemberInfo selfInfo;
    /// <summary>
    /// The other league panels read the level, name, money and other values from this object.
    /// </summary>
    [HideInInspector]
    public LianMeng myLm;


	// Use this for initialization
	void Start () {
        SetPanelInfo();
	}

	// Update is called once per frame
	void Update () {
	
	}

    public override void Init()
    {
        Instance = this;
        lmmainPanel = this.gameObject;
        myLm = new LianMeng();
        selfInfo = new lmMemberInfo();
    }

    public override void OnActivePanel()
    {
        editPanel.SetActive(false);
        SetPanelInfo();
    }


    public void ShowEditPanel()
    {
        editPanel.SetActive(true);
        m_input.GetComponent<UIInput>().value = string.Empty;
    }
    
    public void AskModify()
    {
        if (string.Empty.Equals(m_input.GetComponent<UIInput>().value))
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("请输入信息");
        }
        else
        { 
            // Type 3 is the notice, as UILM_ManagerPanel.ActiveModifyGongGao sets it.
            ToServer.GetInstance().AskModifyLmInfo(m_input.GetComponent<UIInput>().value, 3);
        }
    }

    public void AskRefuse()
    {
        m_input.GetComponent<UIInput>().value = string.Empty;
    }

    public void SetPanelInfo()
    {
        lm_level.spriteName = ""+myLm.level;
        lm_name.text = myLm.name;
        lm_money.text = "财富值:" + myLm.money;
        // Capacity starts at 10 and grows by 3 per level, so level 3 allows 16.
        int maxMemNum = (myLm.level-1) *3 + 10; 
        lm_memNum.text = "成员:" + myLm.memNum + "/" + maxMemNum;
        lm_id.text = "联盟ID:" + myLm.id;
        // Posts 1, 2 and 4 have their own titles; any other value shows as an ordinary member.
        if (selfInfo.position == 1)
        {
            my_position.text = "我的职位:盟主";
        }
        else if (selfInfo.position == 2)
        {
            my_position.text = "我的职位:副盟主";
        }
        else if (selfInfo.position == 4)
        {
            my_position.text = "我的职位:精英";
        }
        else
        {
            my_position.text = "我的职位:成员";
        }
        btn_modify.SetActive(false);
        // Experience needed is level × 4500 + (level − 1) × 10000, so level 2 needs 19000. An exp
        // of 9500 fills half of the 287-wide bar, which is 143.
        int maxExp = myLm.level * 4500 + (myLm.level - 1) * 10000;
        float temp = (float)myLm.exp / (float)maxExp;
        int tempi = (int)(temp*287);
        jindutiao.GetComponent<UISlider>().foregroundWidget.width = tempi;
        lm_exp.text = "" + myLm.exp + " / " + maxExp ;
        print(myLm.exp);
        my_contribution.text = "我的贡献:" + selfInfo.contribution;
        lm_mz.text = "君主:" + myLm.mengzhuName;

        lm_gonggao.text = "" + myLm.gonggao;

       //设置上次行动
        if (UIMainMenu_LianMeng.Instance.m_list.Count>0)
        {
            string str = UIMainMenu_LianMeng.Instance.m_list[0];
            string[] temp_str = str.Split(',');
            last_name.text = "君主：" + temp_str[0];
            int type = int.Parse(temp_str[1]);
            last_event.text = UIMainMenu_LianMeng.Instance.GetStr(type);
            last_event.gameObject.SetActive(true);
            last_name.gameObject.SetActive(true);
            btn_chakan.SetActive(true);
        }
        else
        {
            last_event.gameObject.SetActive(false);
            last_name.gameObject.SetActive(false);
            btn_chakan.SetActive(false);
        }
        
    }

    public void AsklmInfo()
    {
        ToServer.GetInstance().AskLianMengDetailInfo(myLm.id);
    }
}
