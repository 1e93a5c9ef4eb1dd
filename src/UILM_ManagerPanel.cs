/*
 * Runs the league management window, which has a menu, a page to change the league name,
 * declaration and notice, and the list of join requests. The private type field records what is
 * being edited: 1 for the name, 2 for the declaration and 3 for the notice. That type goes with
 * the request to ToServer and later decides which label UpdateModifyInfo refreshes from
 * UILM_MainPanel.Instance.myLm. The request list reuses the rows it created before.
 */
using UnityEngine;
using System.Collections.Generic;

public class UILM_ManagerPanel : UIGamePanelBase
{
    public static UILM_ManagerPanel Instance;
    public static GameObject glPanel;

    //主菜单页
    public GameObject btn_close;
    public GameObject menuPanel;

    //修改联盟信息
    public GameObject modifyPanel;
    public UILabel m_lmName;
    public UILabel m_lmXuanYan;
    public UILabel m_lmGongGao;
    //修改联盟名称
    public GameObject namePanel;
    public UIInput m_nameInput;
    //修改宣言和公告
    public GameObject editPanel;
    public UILabel e_title;
    public UIInput m_context;
    //0为默认，1:联盟名称，2:宣言 ,3公告
    private int type=0;

    //申请列表
    public GameObject joinPanel;
    public GameObject tip_wu;
    public GameObject m_template;
    public UILabel lm_count;
    /// <summary>
    /// Request rows created so far; they are kept between openings and reused by index.
    /// </summary>
    private List<GameObject> m_objs;
    public GameObject objParent;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public override void Init()
    {
        Instance = this;
        glPanel = this.gameObject;
        m_objs = new List<GameObject>();
    }


    public override void OnActivePanel()
    {
        ActiveMenuPanel();
    }

    /// <summary>
    /// 主界面
    /// </summary>
    public void ActiveMenuPanel()
    {
        btn_close.SetActive(true);
        menuPanel.SetActive(true);
        modifyPanel.SetActive(false);
        joinPanel.SetActive(false);
    }


    public void ActiveModifyPanel()
    {
        btn_close.SetActive(false);
        menuPanel.SetActive(false);
        modifyPanel.SetActive(true);
        editPanel.SetActive(false);
        namePanel.SetActive(false);
        m_lmName.text = ""+UILM_MainPanel.Instance.myLm.name;
        m_lmXuanYan.text = "    "+UILM_MainPanel.Instance.myLm.xuanyan;
        // The notice label shows a fixed hint when the page opens. The current notice appears only
        // after UpdateModifyInfo runs with type 3.
        m_lmGongGao.text = "    盟主/副盟主可在联盟管理处修改联盟公告";
    }
    /// <summary>
    /// 更新修改的信息Label
    /// </summary>
    public void UpdateModifyInfo()
    {
        // The new value is read from myLm, so myLm must already hold it. Type 0 changes nothing.
        if (type == 1)
        {
            namePanel.SetActive(false);
            m_lmName.text = "" + UILM_MainPanel.Instance.myLm.name;
        }
        else if (type == 2)
        {
            editPanel.SetActive(false);
            m_lmXuanYan.text = "    " + UILM_MainPanel.Instance.myLm.xuanyan;
        }
        else if (type == 3) 
        {
            editPanel.SetActive(false);
            m_lmGongGao.text = "    " + UILM_MainPanel.Instance.myLm.gonggao;
        }
    }

    public void ActiveModifyName()
    {
        // This method does not set type; AskModifyName sets it to 1 when the request is sent.
        namePanel.SetActive(true);
        m_nameInput.value = string.Empty;
    }

    public void ActiveModifyXuanYan()
    {
        type = 2;
        ActiveEditPanel();
    }

    public void ActiveModifyGongGao()
    {
        type = 3;
        ActiveEditPanel();
    }

    private void ActiveEditPanel()
    {
        editPanel.SetActive(true);
        if (type == 2)
        {
            e_title.text = "修改对外宣言";
        }
        else if (type == 3)
        {
            e_title.text = "修改对内公告";
        }
        m_context.value = string.Empty;
    }

    public void AskJoinInfo()
    {
        ToServer.GetInstance().AskLmShenQingInfo();
    }
    /// <summary>
    /// 激活加入申请列表
    /// </summary>
    public void ActiveJoinPanel(List<string> list,int count)
    {
        m_template.SetActive(false);
        btn_close.SetActive(false);
        menuPanel.SetActive(false);
        joinPanel.SetActive(true);
        // Capacity uses the same formula as UILM_MainPanel, (level − 1) × 3 + 10, so a level-2
        // league with 5 members shows "5/13".
        int maxMemNum = (UILM_MainPanel.Instance.myLm.level - 1) * 3 + 10; 
        lm_count.text = "" + count+"/"+ maxMemNum;
        tip_wu.SetActive(false);
        objParent.SetActive(true);
        // An empty list swaps the row container for the empty-list tip.
        if (list.Count == 0)
        {
            tip_wu.SetActive(true);
            objParent.SetActive(false);
        }
        // Rows are reused by index and extra rows are created from the template. When fewer
        // requests remain, the rows past the end are hidden.
        if (m_objs.Count <= list.Count)
        {
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotLabTwo>().SetInfo(list[i], 2);
                m_objs[i].SetActive(true);
            }
            for (int j = m_objs.Count; j < list.Count; j++)
            {
                GameObject go = UIManager.Instance.AddItem2Grid(m_template, true);
                go.gameObject.name = "" + (j + 1);
                go.GetComponent<UiSlotLabTwo>().SetInfo(list[j], 2);
                m_objs.Add(go);
            }
        }
        else
        {
            for (int i = 0; i < list.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotLabTwo>().SetInfo(list[i], 2);
                m_objs[i].SetActive(true);
            }
            for (int i = list.Count; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }

        }
    }

    public void AskModifyName()
    {
        type = 1;
        if (string.Empty.Equals(m_nameInput.value))
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("请输入联盟名称");
        }
        else
        { 
            ToServer.GetInstance().AskModifyLmInfo(m_nameInput.value,type);
        }
    }

    /// <summary>
    /// 取消按钮
    /// </summary>
    public void ResetInfo()
    {
        // Clears only the editor text and leaves type unchanged.
        m_context.value = string.Empty;
    }

    public void AskModifyInfo()
    {
        // The text is sent with whatever type the last editor opener set, 2 or 3.
        if (string.Empty.Equals(m_context.value))
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("请输入新的内容");
        }
        else
        {
            ToServer.GetInstance().AskModifyLmInfo(m_context.value, type);
        }
    }
}
