/*
 * Shows one ShenXian's level, its two skills and the YuanBao cost of the next step, and sends an
 * upgrade request when the player has enough Gold. SetInfo caches the id and cost that
 * AskUpShenXian later uses, so it must run first.
 */
using UnityEngine;

public class UIDetail_ShenXian : UIGamePanelBase {
    public static UIDetail_ShenXian Instance;
    public static GameObject SX_detailPanel;

    public UISprite icon_level;
    public UILabel effect_toUp; //达成效果
    public UILabel skill;	 //技能

    public UILabel xianji_name_1;	//仙技1
    public UILabel xianji_name_2;

    public UILabel xianji_detail_1;
    public UILabel xianji_detail_2;

    public UILabel yuanbao_toUp;  //升级需元宝
    public GameObject btn_qingshen;
    public GameObject btn_up;

    int shenxianID;
    int consumeYuanBao;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


  public override void Init()
  {
      Instance = this;
      SX_detailPanel = this.gameObject;
  }

  public override void OnActivePanel()
  {

  }

    public void SetInfo(ShenXian mShenXian)
    {
        // ShenXian ids are 1-based: id n reads m_shenxianLevel[n-1].
        int level = (int)GameMain.GetInstance().Me.m_shenxianLevel[mShenXian.id - 1];

        this.skill.text = "减免论战失败所扣外交点";

        skill param = GameData.GetInstance().GetSkillInfo(mShenXian.xianji_1_Id);
        xianji_name_1.text = param.name;
        // Both skills gain 2 per level, e.g. level 3 shows '+6' and '+6%'; only the second skill
        // shows a percent sign.
        xianji_detail_1.text = param.effect + "+" + level* 2 + "";

        param = GameData.GetInstance().GetSkillInfo(mShenXian.xianji_2_Id);
        xianji_name_2.text = param.name;

        xianji_detail_2.text = param.effect + "+" + level* 2 + "%";

        ShenXianInfo shenxianlevelInfo = GameData.GetInstance().GetShenXianLevelInfo(mShenXian.id, level);
        icon_level.spriteName = level.ToString();
        effect_toUp.text = "(" + shenxianlevelInfo.effect_toUp + ")";
        yuanbao_toUp.text = shenxianlevelInfo.yuanbao.ToString();
        consumeYuanBao = shenxianlevelInfo.yuanbao;
        shenxianID = mShenXian.id;
        btn_qingshen.SetActive(false);
        btn_up.SetActive(true);
        // At level 0 the btn_qingshen button replaces the upgrade button.
        if (level == 0)
        {
            btn_qingshen.SetActive(true);
            btn_up.SetActive(false);
        }
    }

    public void AskUpShenXian()
    {
        // m_Gold is compared with the cost cached by the last SetInfo; an equal amount passes.
        if(consumeYuanBao <= GameMain.GetInstance().Me.m_Gold)
            ToServer.GetInstance().AskUpShenXian(shenxianID);
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("元宝不足");
        }
    }

    public void ClosePanel()
    {
        gameObject.SetActive(false);
    }
}
