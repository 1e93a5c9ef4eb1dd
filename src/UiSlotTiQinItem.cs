/*
 * Displays one child in a marriage-proposal list and stores the IDs its buttons later send. For
 * the player's own child it shows a cost taken from the rank's status limit and hides the reply
 * buttons. For another player's child it shows accept and refuse buttons instead. AskHeQin hands
 * this slot to the LongFengDian panel as its target and opens the choose panel in mode 3.
 * AskConfuseLianYin sends the refusal straight to the server.
 */
using UnityEngine;

public class UiSlotTiQinItem : MonoBehaviour
{
    public UISprite jw_icon;
    public UILabel t_parent;
    public UILabel m_name;
    public UISprite m_head;
    public UILabel m_ability;

    public GameObject yuanbao;
    public UILabel tb_txt;
    public GameObject btn_refuse;
    public GameObject btn_heqin;
    /// <summary>
    /// mId is the player's own child ID, which AskHeQin uses to look the child up. pId and pName
    /// are the other child's ID and parent name, and both are sent with a refusal.
    /// </summary>
    [HideInInspector]
    public int mId;
    [HideInInspector]
    public int pId;
    [HideInInspector]
    public string pName;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="isMyHz">是不是我的皇子</param>
    /// <param name="mID"> 我的皇子id</param>
    public void SetInfo(bool isMyHz, int mID, HuangZi mHuangzi, string parentName)
    {
        mId = mID;
        pId = mHuangzi.id;
        pName = parentName;
        if (isMyHz)
        {
            yuanbao.SetActive(true);
            btn_heqin.SetActive(false);
            btn_refuse.SetActive(false);
            Status mStatus = GameData.GetInstance().GetHuangZiStatus(mHuangzi.juewei);
            tb_txt.text = "" + mStatus.limit;
            t_parent.text = "额娘：" + parentName;
        }
		else
        {
			yuanbao.SetActive(false);
			// Sex 2 gives the accept button a different normal sprite from any other value.
			if(mHuangzi.sex==2)
			{
				btn_heqin.GetComponent<UIButton>().normalSprite="btn_yutaheqin12";
			}
			else
			{
				btn_heqin.GetComponent<UIButton>().normalSprite="btn_yutaheqin2";
			}
            btn_heqin.SetActive(true);
            btn_refuse.SetActive(true);
            t_parent.text = "父皇：" + parentName;
        }
        // Head sprite names join sex and head ID, so sex 1 with head 4 gives "1_4".
        m_head.spriteName = mHuangzi.sex + "_" + mHuangzi.head_id;
        m_name.text = mHuangzi.name;
        jw_icon.spriteName = "" + mHuangzi.juewei;
        m_ability.text = "综合能力：" + mHuangzi.GetHuangZiAbility();
    }

    public void AskHeQin()
    {
        HuangZi mHuangZi = GameMain.GetInstance().Me.GetMyHuangZi(mId);
        ItemInfo mInfo = UIMainMenu_LongFengDian.Instance.GetZhiDingProp(mHuangZi.juewei);
        // The prop and the cost passed to the choose panel come from the player's own child's sex
        // and rank, not from the displayed child.
        Status mStatus1 = GameMain.GetInstance().GetZhiDingJueWeiInfo(mHuangZi.sex, mHuangZi.juewei);
        UIMainMenu_LongFengDian.Instance.mtqTarget = this;
        UIMainMenu_LongFengDian.Instance.ActiveChoosePanel(3, mInfo.id, mStatus1.limit);
    }

    public void AskConfuseLianYin()
    {
        ToServer.GetInstance().AskRefuseLianYin(mId, pName, pId);
    }
}
