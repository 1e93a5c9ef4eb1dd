/*
 * Shows a detail panel for one HuangZi record. Init stores the component and its GameObject in
 * static fields so other code can reach the panel. SetDetailInfo then fills every label and sprite
 * from a record looked up by id. With type 1 the record comes from GetMyHuangZi and the mother's
 * portrait and qinmidu are shown; any other type uses GetPlayerHuangZi and shows a father name
 * instead. The public ps field is read only here and picks between two head-sprite name formats.
 */
using UnityEngine;

public class UIDetail_HuangZi : UIGamePanelBase {

    public static UIDetail_HuangZi instance;
    public static GameObject infoPanel;

    public UILabel m_name;
    public UILabel m_zizhi;
    public UILabel m_level;
    public UILabel m_business;
    public UILabel m_agriculture;
    public UILabel m_politics;
    public UILabel m_molitary;
    public UILabel m_mother_qinmidu;
    public UILabel m_skill_name;
    public UILabel m_skill_effect;
    public UISprite m_mother_head;
    public UISprite m_head;
    public UILabel fatherName;
    public GameObject tip;
    public UISprite BG_FUMU;
    public GameObject bg_qingmudu;

    [HideInInspector]
    public int ps;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Registers this instance and its GameObject in the static fields that other code uses to
    /// reach the panel.
    /// </summary>
    public override void Init()
    {
        instance = this;
        infoPanel = gameObject;
    }

    public void ClosePanel()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// type = 1 母亲   =2 父亲
    /// </summary>
    /// <param name="id"></param>
    /// <param name="type"></param>
    public void SetDetailInfo(int id, int type)
    {
        // The lookup here is replaced in both branches below, so only the type decides which
        // source supplies the record.
        HuangZi huangZi = GameMain.GetInstance().Me.GetMyHuangZi(id);

        if (type == 1)
        {
            huangZi = GameMain.GetInstance().Me.GetMyHuangZi(id);
        }
        else
        {
            huangZi = GameMain.GetInstance().Me.GetPlayerHuangZi(id);
        }
        // When no record matches the id, nothing on the panel changes and the previous contents
        // stay visible.
        if (huangZi != null)
        {
            if (type == 1)
            {
                fatherName.gameObject.SetActive(false);
                m_mother_head.gameObject.SetActive(true);
                m_mother_qinmidu.gameObject.SetActive(true);
                tip.SetActive(true);
                bg_qingmudu.SetActive(true);
                BG_FUMU.spriteName = "txt_mamaxinxi";
                // The mother is fetched from the player's FeiZi list by motherId and must exist,
                // since it is used without a null check; the portrait sprite is named by its
                // headId number.
                FeiZi feiZiInfo = GameMain.GetInstance().Me.GetMyFeiZi(huangZi.motherId);
                m_mother_head.spriteName = feiZiInfo.headId.ToString();
                m_mother_qinmidu.text = feiZiInfo.qinmidu.ToString();
            }
            else
            {
                fatherName.gameObject.SetActive(true);
                m_mother_head.gameObject.SetActive(false);
                m_mother_qinmidu.gameObject.SetActive(false);
                tip.SetActive(false);
                bg_qingmudu.SetActive(false);
                BG_FUMU.spriteName = "txt_babaxinxi";

                fatherName.text = "" +GameMain.GetInstance().Me.GetPlayerNameforHZ(id);
            }

            m_name.text = huangZi.name;
            m_level.text = huangZi.level.ToString();
            // Each attribute shown is the base value plus the matching ts_ bonus, e.g. business 30
            // and ts_business 5 display as 35.
            m_business.text = "" + (huangZi.business + huangZi.ts_business);
            m_politics.text = "" + (huangZi.politics + huangZi.ts_politics);
            m_molitary.text = "" + (huangZi.molitary + huangZi.ts_molitary);
            m_agriculture.text = "" + (huangZi.agriculture + huangZi.ts_agriculture);

		// A positive bornTime selects a baby portrait whose number rises with zhiziId: 1-2 gives
		// baby1, 3-4 baby2, 5-7 baby3, 8 and above baby4; a zhiziId of 0 or below also falls into
		// baby1.
		if( huangZi.bornTime > 0 )
		{
                int t = 0;
                if (huangZi.zhiziId <= 2)
                {
                    t = 1;
                }
                else
                    if (huangZi.zhiziId > 2 && huangZi.zhiziId <= 4)
                    {
                        t = 2;
                    }
                    else
                        if (huangZi.zhiziId > 4 && huangZi.zhiziId <= 7)
                        {
                            t = 3;
                        }
                        else if (huangZi.zhiziId > 7)
                        {
                            t = 4;
                        }

                m_head.spriteName = "baby" + t;
		}
		else
        if( ps == 30 )
        {
            m_head.spriteName = huangZi.sex.ToString() + "_" + huangZi.head_id.ToString();
        }
        else
        {
            m_head.spriteName = huangZi.sex.ToString() + "_1_" + huangZi.head_id.ToString();
        }
            // The skill level comes from zhiziId through GetZiZhiSkillLevel and appears twice: as
            // '(N级)' after the skill name and as '+N' after the effect text.
            skill skillValue = GameData.GetInstance().GetSkillInfo(huangZi.skillId);
            m_skill_name.text = skillValue.name + "(" + GameData.GetInstance().GetZiZhiSkillLevel(huangZi.zhiziId) + "级)";
            m_skill_effect.text = skillValue.effect + "+" + GameData.GetInstance().GetZiZhiSkillLevel(huangZi.zhiziId);
            m_zizhi.text = GameData.GetInstance().GetZiZhiName(huangZi.zhiziId);

        }
    }
}
