/*
 * Runs the consort page. It lists owned consorts first, followed by those not yet owned, and
 * handles the draw flow. ShowHead hides the view and shows a placeholder clone of the effect.
 * SetHead then fills it with the drawn head and score from UIHG_SanGongLiuYuan's first result.
 * ShowBornPanel removes the effect and shows the birth panel when that result asks for it. The
 * draw requests need energy; without it, ShowTip offers a prop or gold to restore it and wires the
 * message box's confirm button to the restore request.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class UISGLY_Feizi : UIGamePanelBase 
{

    public static UISGLY_Feizi Instance;
    public static GameObject feiziPanel;
    public GameObject tip_man;
    public GameObject m_template;

    [HideInInspector]
    public List<GameObject> m_objs;
    public GameObject VIEW;
    public GameObject feiziTeXiao;
    public GameObject bornPanel;
    /// <summary>
    /// Created by ShowHead and used by SetHead, so SetHead must run after ShowHead.
    /// </summary>
    private GameObject newObj;

    [HideInInspector]
    public int jldNum;

	void Start()
	{
	
	}

	
	void Update()
	{
	
	}

    public override void Init()
    {
        Instance = this;

        feiziPanel = gameObject;

        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        bornPanel.SetActive(false);
        UpdatFeiZiList();
    }

    public void ShowHead()
    {
        VIEW.SetActive(false);
        newObj = Instantiate(feiziTeXiao.gameObject) as GameObject;
        newObj.transform.parent = gameObject.transform;
        newObj.transform.localScale = Vector3.one;
        newObj.SetActive(true);
        newObj.transform.Find("Label").gameObject.SetActive(false);

        // Starts with a placeholder sprite until SetHead swaps in the real head.
        newObj.GetComponent<UISprite>().spriteName = "0";
    }

    public void SetHead()
    {
        // headState is comma-separated, and its second field is passed with the head id to pick
        // the sprite.
        FeiZi feizi = GameMain.GetInstance().Me.GetMyFeiZi(UIHG_SanGongLiuYuan.Instance.m_result[0].m_First);
        string[] headInfo = feizi.headState.Split(',');
        // Writes its result into UIManager.m_uiSprite, which is read on the next two lines, so
        // this call must come first.
        UIManager.Instance.GetFeiZiHeadName("" + feizi.headId, int.Parse(headInfo[1]));
        newObj.GetComponent<UISprite>().atlas = UIManager.Instance.m_uiSprite.atlas;
        newObj.GetComponent<UISprite>().spriteName = UIManager.Instance.m_uiSprite.spriteName;

        newObj.transform.Find("Label").gameObject.SetActive(true);
        newObj.transform.Find("Label").GetComponent<UILabel>().text = "积分   +" + UIHG_SanGongLiuYuan.Instance.m_result[0].m_third;
    }

    public void ShowBornPanel()
    {
        Destroy(FindObjectOfType<TagerFpz>().gameObject);
        VIEW.SetActive(true);
        bornPanel.SetActive(false);
      
        // The birth panel shows only when m_Second of the first result is 1. Any other value
        // leaves it hidden.
        if (UIHG_SanGongLiuYuan.Instance.m_result[0].m_Second == 1)
        {
            bornPanel.SetActive(true);
        }
    }

    public void SetInfo()
    {
        string[] info = GameMain.GetInstance().Me.m_kuojianInfo.Split('|');
        // Example: a third '|' field of 1 gives max 3. With 3 or more entries from
        // GetHuangziForType(false) the tip stays visible, and with 2 it is hidden.
        int count = int.Parse(info[2]);
        int max = count+2;
        tip_man.SetActive(true);
        List<HuangZi> huanghoulist = GameMain.GetInstance().Me.GetHuangziForType(false);
        if (huanghoulist.Count<max)
        {
            tip_man.SetActive(false);
        }
    }

    public void UpdatFeiZiList()
    {
        SetInfo();

        List<int> morefeizi = GetMoreFeizi();

        // Fewer slots than owned consorts: existing slots are refilled, then slots are cloned for
        // the rest and for every unowned consort. This yields owned ones followed by unowned ones.
        if (m_objs.Count < GameMain.GetInstance().Me.m_feiziList.Count)
        {
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotFeizi>().SetInfo(GameMain.GetInstance().Me.m_feiziList[i].TagID);
            }

            for (int i = m_objs.Count; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
            {
                
                GameObject item = UIManager.Instance.AddItem2Grid(m_template, true);
                item.gameObject.name = "" + GameMain.GetInstance().Me.m_feiziList[i].TagID.ToString();
                item.GetComponent<UiSlotFeizi>().SetInfo(GameMain.GetInstance().Me.m_feiziList[i].TagID);
                m_objs.Add(item);
            }
            for (int i = 0; i < morefeizi.Count;i++ )
            {
                GameObject item = UIManager.Instance.AddItem2Grid(m_template, true);
                item.gameObject.name = "" + morefeizi[i].ToString();
                item.GetComponent<UiSlotFeizi>().SetInfo(morefeizi[i]);
                m_objs.Add(item);
            }
        }
        else
        {
            // Walks the unowned list in order. This expects the slots after the owned ones to
            // match GetMoreFeizi one-to-one; for example, 10 slots with 3 owned need 7 unowned
            // entries.
            int index = 0;
            for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotFeizi>().SetInfo(GameMain.GetInstance().Me.m_feiziList[i].TagID);
            }
            for (int i = GameMain.GetInstance().Me.m_feiziList.Count; i < m_objs.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotFeizi>().SetInfo(morefeizi[index++]);
            }
        }
        m_template.SetActive(false);
    }

    /// <summary>
    /// Returns the headId of every ability-table entry for which GetMyFeiZiForTag finds no owned
    /// consort, in table order.
    /// </summary>
    public List<int> GetMoreFeizi()
    {
        List<int> list = new List<int>();
        for (int i = 0; i < GameData.GetInstance().m_Template_FeiZiAbilityData.Count; i++)
        {
            bool boo = false;
            FeiZiAbility f = GameData.GetInstance().m_Template_FeiZiAbilityData[i];
            FeiZi feizi = GameMain.GetInstance().Me.GetMyFeiZiForTag(f.headId);
            if (feizi!=null)
            {
                boo = true;
            }
            if (!boo)
            {
                list.Add(f.headId);
            }
        }
        return list;
    }

    public void UpdateListInfo()
    {
        // Only the first m_feiziList.Count slots are touched, which relies on those slots being in
        // the same order as m_feiziList.
        for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
        {
            FeiZi f =  GameMain.GetInstance().Me.m_feiziList[i];
            m_objs[i].transform.Find("txt_qinmidu").GetComponent<UILabel>().text = "" + f.qinmidu;
        }
    }

    public void AskFanPaiZi()
    {
        if (GameMain.GetInstance().Me.m_jingli > 0)
        {
            ToServer.GetInstance().AskChooseFeiZi(4);
        }
        else 
        {
            ShowTip();
        }
    }

    private void ShowTip()
    {
        UIManager.Instance.ActiveMsgBox();
        if (jldNum > 0)
        {
            FindObjectOfType<UIMsgTipBox>().SetPropInfo(28, 0);
        }
        else
        {
            // At VIP 0 the cap is 6 + 0 = 6, so the gold cost is 60. At any other VIP level the
            // cap comes from GetVipValue(4).
            int maxCountFanPaiZi = 6 + GameMain.GetInstance().Me.m_VipLevel;
            if (GameMain.GetInstance().Me.m_VipLevel != 0)
            {
                maxCountFanPaiZi = GameMain.GetInstance().GetVipValue(4);
            }

            FindObjectOfType<UIMsgTipBox>().SetGoldInfoToAccelete(10 * maxCountFanPaiZi, "恢复精力");
        }
        // The confirm button runs the same restore request whether the box offers the prop or
        // gold.
        UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskUsePropAcc;
    }

    public void AskUsePropAcc(GameObject btn)
    {
        Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        ToServer.GetInstance().AskAccelerate(29, 0);       
    }

    public void AskQuickFanPaiZi()
    {
        if (GameMain.GetInstance().Me.m_jingli > 0)
        {
            // Sends a different request from AskFanPaiZi, behind the same energy check.
            ToServer.GetInstance().AskFanPaiZi();
        }
        else
        {
            ShowTip();
        }
    }
}
