/*
 * Shows one minister card in the dungeon selection list and handles its buttons. SetInfo derives
 * the troop cost from the minister's level and the combat figure from that cost, then picks the
 * control or recover button from the dungeon panel's state. AskConfirm checks the player's troop
 * count against the stored cost before handing the minister to UIMainMenu_JiangShiFuBen.
 * TipRecoverDC opens a confirm box whose callback, AskRecoverDc, sends the recover request.
 */
using UnityEngine;

public class UiSlotFBDachen : MonoBehaviour
{
    public UILabel dc_name;  //名将姓名
    public UISprite icon;    //名将头像
    public UILabel jungong;  //军功消耗
    public UILabel soliderLimit;//所需天兵
    public UILabel combatAbilityLimit;//军队战力
    public GameObject btn_kz;//控制按钮
    public GameObject btn_fh;//恢复按钮
    private int solider;     //天兵消耗
    private int id;         //大臣id
	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

    public void SetInfo(DaChenInfo mMc)
    {
        DaChen info = GameData.GetInstance().GetDaChenInfo(mMc.isMingJiang, mMc.dachenid);
        id = mMc.dachenid;
        int level = mMc.level;
        dc_name.text = info.name+"(等级："+mMc.level+")";
        jungong.text = "" + mMc.jungong;
        icon.spriteName = ""+info.headId;
        // Troops needed are level × 5000, and combat is troops × zhaodouxishu × (hualing + 1). For
        // example, level 2, zhaodouxishu 3 and hualing 1 give 10000 and 60000.
        solider = level * 5000;
        soliderLimit.text = ""+level * 5000;
        int combatAbility = solider * info.zhaodouxishu * (mMc.hualing+1);
        combatAbilityLimit.text = "" + combatAbility;
        btn_fh.SetActive(false);
        btn_kz.SetActive(true);
        // Control is the default. When isChuZhan is false the recover button replaces it, and it
        // is hidden again when isRecover returns 1, leaving neither button shown.
        if (!UIMainMenu_JiangShiFuBen.Instance.isChuZhan(id))
            {
                btn_fh.SetActive(true);
                btn_kz.SetActive(false);
                if (UIMainMenu_JiangShiFuBen.Instance.isRecover(id) == 1)
                {
                    btn_fh.SetActive(false);
                }
            }
    }

    public void AskConfirm()
    {
        // Compares the cost stored by SetInfo with the player's total troop count, so SetInfo must
        // have run first.
        if (solider > GameMain.GetInstance().Me.m_tbCount)
        {
            UIManager.Instance.ActiveMsgBox();
            UIMsgTipBox.FindObjectOfType<UIMsgTipBox>().SetInfo("该大臣现有天兵不足，无法出战");
            return;
        }
        else
        {
            DaChenInfo info = GameMain.GetInstance().Me.GetMyChenZi(id);
            UIMainMenu_JiangShiFuBen.Instance.SetMingChenInfo(info);
            UIMainMenu_JiangShiFuBen.Instance.fb_selectPanel.SetActive(false);
        }
    }


    public void TipRecoverDC()
    {
        UIManager.Instance.ActiveMsgBox();
        UIMsgTipBox.FindObjectOfType<UIMsgTipBox>().SetDriectInfo("需要为该大臣恢复体力吗？\n\n(每位名臣只限恢复一次)\n\n需要花费10元宝", AskRecoverDc);
    }
    public void AskRecoverDc(GameObject btn)
    {
        // The confirm box is destroyed first, then the request goes out with the minister id, the
        // fixed value 17 and the dungeon panel's current index.
        Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        ToServer.GetInstance().AskRecoverDC(id, 17,UIMainMenu_JiangShiFuBen.Instance.index);
    }

}
