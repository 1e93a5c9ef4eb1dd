/*
 * Shows one child offered for marriage from an HZMarryInfo record and stores the IDs the marry
 * button uses. The fee comes from the offered child's rank status limit, and sex 1 picks one of
 * the two marry buttons. AskHeQin looks up the player's own child by mId, sets this slot as the
 * LongFengDian panel's target, and opens its choose panel in mode 2.
 */
using UnityEngine;

public class UiSlotXiangQin : MonoBehaviour
{
    public UISprite m_head;
    public UISprite m_jw;
    public UILabel m_name;
    public UILabel m_ablity;
    public UILabel m_parentName;
    public UILabel feiyong;
    public GameObject btn_hq_h;
    public GameObject btn_hq_s;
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
    public void SetInfo(HZMarryInfo mTemp)
    {
        // mId is the player's own child ID taken from the record, while pId and pName belong to
        // the offered child and that child's father.
        mId = mTemp.hzid;
        pId = mTemp.temp.id;
        pName = mTemp.fatherName;
      
        print(mId + "   " + pName + "   " + pId + "   " + mTemp.temp.id);
        m_parentName.text = "父皇：" + pName;
        m_head.spriteName = mTemp.temp.sex + "_" + mTemp.temp.head_id;
        m_jw.spriteName = "" + mTemp.temp.juewei;
        m_name.text = mTemp.temp.name;
        m_ablity.text = "综合能力："+mTemp.temp.GetHuangZiAbility();
        Status mStatus = GameData.GetInstance().GetHuangZiStatus(mTemp.temp.juewei);
        feiyong.text = "" + mStatus.limit;
        // Sex 1 shows btn_hq_h, and any other value shows btn_hq_s.
        if (mTemp.temp.sex == 1)
        {
            btn_hq_h.SetActive(true);
            btn_hq_s.SetActive(false);
        }
        else
        {
            btn_hq_h.SetActive(false);
            btn_hq_s.SetActive(true);
        }
    }
    /// <summary>
    /// 赐婚
    /// </summary>
    public void AskHeQin()
    {
        HuangZi mHuangZi = GameMain.GetInstance().Me.GetMyHuangZi(mId);
        ItemInfo mInfo = UIMainMenu_LongFengDian.Instance.GetZhiDingProp(mHuangZi.juewei);
        // The required prop and the cost follow the player's own child's sex and rank, not the
        // offered child's.
        Status mStatus1 = GameMain.GetInstance().GetZhiDingJueWeiInfo(mHuangZi.sex, mHuangZi.juewei);
        UIMainMenu_LongFengDian.Instance.mTarget = this;
        UIMainMenu_LongFengDian.Instance.ActiveChoosePanel(2, mInfo.id, mStatus1.limit);
    }
}
