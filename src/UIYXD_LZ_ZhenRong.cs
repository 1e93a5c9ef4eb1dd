/*
 * Fills a side-by-side comparison of the player's chosen DaChenInfo (UIYXD_LunZhanPanel.m_chenzi)
 * and the opponent taken from UIYXD_MainPanel.curSJ. It also offers a priced request sent through
 * ToServer.AskYanxi. OnActivePanel hides the offer box and runs SetInfo, which stores enemy, qizhu
 * and myChenzi. AskYanxi and AskAginYanxi read those stored fields, so SetInfo must have run
 * first. curSJ.type from 1 to 4 picks the attribute family shown on both sides.
 */
using UnityEngine;

public class UIYXD_LZ_ZhenRong : UIGamePanelBase {
    public static UIYXD_LZ_ZhenRong Instance;
    public static GameObject zhenRongPanel;
    public UISprite enemy_icon;
    public UILabel enemy_name;
    public UILabel enemy_zizhi;
    public UILabel enemy_xuxing;
    public UILabel enemy_lab_zizhi;
    public UILabel enemy_lab_xuxing;

    public UISprite my_icon_skill;
    public UILabel my_name;
    public UILabel my_zizhi;
    public UILabel my_xuxing;
    public UILabel my_lab_zizhi;
    public UILabel my_lab_xuxing;

    public UILabel skillInfo;
    [HideInInspector]
    public DaChenInfo enemy;
    [HideInInspector]
    public string qizhu;    //启主

    [HideInInspector]
    public DaChenInfo myChenzi;//自己选出来的陈子
    public  GameObject yanxiBox;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public override void Init()
    {
        Instance = this;
        zhenRongPanel = gameObject;
    }

    public override void OnActivePanel()
    {
        yanxiBox.SetActive(false);
        SetInfo();
    }

    public void SetInfo()
    {
        qizhu = UIYXD_MainPanel.Instance.curSJ.zhuren;
        enemy = UIYXD_MainPanel.Instance.curSJ.sj;
        // Names and head sprites come from the DaChen table looked up by dachenid, while the
        // DaChenInfo values supply the level and stats.
        DaChen dacheninfo = GameData.GetInstance().GetDaChenInfo(false,enemy.dachenid);
        enemy_icon.spriteName = ""+dacheninfo.headId;
        enemy_name.text = dacheninfo.name + "(" + enemy.level + "级)";
        int type = UIYXD_MainPanel.Instance.curSJ.type;
        myChenzi = UIYXD_LunZhanPanel.Instance.m_chenzi;
        
        DaChen dachen = GameData.GetInstance().GetDaChenInfo(false, myChenzi.dachenid);

        my_name.text = dachen.name + "("+myChenzi.level+"级)";

        int skill_lv = 0;
        string skill_lab = string.Empty;
        string lab_my_xinxin = string.Empty;
        string lab_emey_xinxin = string.Empty;

        // A type outside 1–4 leaves the stat labels with their previous text, the captions as a
        // bare colon and the skill at Lv0.
        if (type == 1)
        {
            my_zizhi.text = "" + myChenzi.zizhi_business;
            my_xuxing.text = "" + myChenzi.xx_bus;
            enemy_zizhi.text = "" + enemy.zizhi_business;
            enemy_xuxing.text = "" + enemy.xx_bus;
            skill_lv = myChenzi.skill_bus;
            skill_lab = "工商经略";
            lab_emey_xinxin = "商业资质";
            lab_my_xinxin = "商业属性";
        }
        else if (type == 2)
        {
            my_zizhi.text = "" + myChenzi.zizhi_agriculture;
            my_xuxing.text = "" + myChenzi.xx_agr;
            enemy_zizhi.text = "" + enemy.zizhi_agriculture;
            enemy_xuxing.text = "" + enemy.xx_agr;
            lab_emey_xinxin = "农业资质";
            lab_my_xinxin = "农业属性";
            skill_lv = myChenzi.skill_agr;
            skill_lab = "兴农宝典";
        }
        else if (type == 3)
        {
            my_zizhi.text = "" + myChenzi.zizhi_politics;
            my_xuxing.text = "" + myChenzi.xx_pol;
            enemy_zizhi.text = "" + enemy.zizhi_politics;
            enemy_xuxing.text = "" + enemy.xx_pol;
            lab_emey_xinxin = "政治资质";
            lab_my_xinxin = "政治属性";
            skill_lv = myChenzi.skill_pol;
            skill_lab = "政术纲略";
        }
        else if (type == 4)
        {
            my_zizhi.text = "" + myChenzi.zizhi_molitary;
            my_xuxing.text = "" + myChenzi.xx_mol;
            enemy_zizhi.text = "" + enemy.zizhi_molitary;
            enemy_xuxing.text = "" + enemy.xx_mol;
            lab_emey_xinxin = "军事资质";
            lab_my_xinxin = "军事属性";
            skill_lv = myChenzi.skill_mol;
            skill_lab = "军事谋略";
        }

        // Both sides reuse the same two captions, so the enemy's rows carry the same labels as
        // mine.
        enemy_lab_xuxing.text = lab_my_xinxin + ":";
        enemy_lab_zizhi.text = lab_emey_xinxin + ":";
        my_lab_xuxing.text = lab_my_xinxin + ":";
        my_lab_zizhi.text = lab_emey_xinxin + ":";
        skillInfo.text = skill_lab + "   Lv" + skill_lv;
        // The skill icon uses my own head sprite id.
        my_icon_skill.spriteName = "" + dachen.headId;
        skillInfo.gameObject.SetActive(true);

    }

    public void ShowYanXiBox()
    {
        yanxiBox.SetActive(true);
        // The cost grows fourfold with each jxCount: 0 gives 2500, 1 gives 10000 and 2 gives
        // 40000.
        int value =(int)(Mathf.Pow(4, GameMain.GetInstance().mInfo.jxCount) * 2500);
        yanxiBox.transform.Find("txt_tip").GetComponent<UILabel>().text = "开设宴席，将对方灌醉遣送回国。论战和局（消耗" + value+ "银两）";
    }

    public void AskYanxi()
    {
        yanxiBox.SetActive(false);
        // Sends my dachenid, the stored qizhu and the enemy's dachenid; the box is hidden before
        // any reply arrives.
        ToServer.GetInstance().AskYanxi(myChenzi.dachenid, qizhu, enemy.dachenid);
    }

    /// <summary>
    /// Destroys the button's parent object, then repeats the same request with the ids stored by
    /// SetInfo.
    /// </summary>
    public void AskAginYanxi(GameObject btn)
    {
        Destroy(btn.transform.parent.gameObject);
        ToServer.GetInstance().AskYanxi(myChenzi.dachenid, qizhu, enemy.dachenid);
    }

}
