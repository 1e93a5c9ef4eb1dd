/*
 * Plays out a scripted duel between the player's side and the enemy side, one move about every
 * second, then hands off to a result screen. OnActivePanel hides the icons and boxes, and SetInfo
 * loads both sides and their starting bloods for mode ps 12 or ps 9. ShowSkills then plays the
 * opening move and sets isShow. From that point Update calls ChangSkill on each tick. Each move
 * shows a line from GetSkillInfo and applies its damage through ShuaXue. Update switches to the
 * result screen once changeCount reaches 8 or either side's bloods reach 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIYXD_LZ_DuiZhan : UIGamePanelBase {
    public static UIYXD_LZ_DuiZhan Instance;
    public static GameObject dzPanel;
    public UISprite duizhanType;

    //敌方信息
    public UISprite enemy_head;
    public UILabel enemy_name;
    public UILabel enemy_zizhi;
    public UISprite[] enemy_skills;
    public UILabel enemy_qizhu;    //启主
    public UISlider enemy_bloods;  //敌方血量
    public GameObject enemy_box;
    public UILabel enemy_lab_bloods;
    public UILabel enemy_sh;

    public UISprite myCz_head;
    public UILabel myCz_name;
    public UILabel myCz_zizhi;
    public UISprite[] myCz_skills;
    public UILabel my_name;
    public UISlider my_bloods;
    public GameObject my_box;
    public UILabel my_lab_bloods;
    public UILabel my_sh; 
    public UISprite lz_type;

    /// <summary>
    /// Records who moved last. ChangSkill flips it so the sides alternate, and ShuaXue with 2
    /// lowers my bloods while 1 lowers the enemy's.
    /// </summary>
    int index;    //1  我方技能  2  敌方技能
    int showIndex;  //显示的技能index

    /// <summary>
    /// Seconds accumulated toward the next tick of the move timer, which runs only while isShow is
    /// set.
    /// </summary>
    float cont;
     bool isShow;
     bool isChange;

    int es; //谁先开始
    [HideInInspector]
    public List<PairData> list_mySkill;
    [HideInInspector]
    public List<PairData> list_enemySkill;  //First 技能             Second 伤害值   
    [HideInInspector]
    public int ps;   // 9 教场会谈  12 论战

    /// <summary>
    /// My bar is drawn against total_m_Bloods and the enemy's against start_e_Bloods, so in ps 9 my
    /// bar can start below full.
    /// </summary>
    int total_m_Bloods;     //我方总血量
    int start_m_Bloods;     //我方起始血量
    int start_e_Bloods;     //敌方起始血量
    int temp_m_Bloods;     //我方当前血量
    int temp_e_Bloods;     //敌方当前血量

    /// <summary>
    /// Counts the moves made in the current duel; reaching 8 ends it.
    /// </summary>
    int changeCount;
    int waitTime = 1;
    float cnt;
    bool isWaiting;
    /// <summary>
    /// Makes the end check in Update fire on the next tick instead of playing the remaining moves.
    /// </summary>
    public void QuickFinish()
    {
        changeCount = 8;
    }

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (isShow)
        {
            cont += Time.deltaTime;
            // Leftover time carries over, so ticks stay about one second apart even when frames
            // are uneven. waitTime drops from 1 to 0 each second and is reset right after.
            if (cont > 1)
            {
                cont = cont - 1;
                waitTime--;
            }
            if (waitTime <= 0)
            {
                waitTime = 1;

                // Checked before every move: with 8 moves done or either side at 0, the result
                // screen for the current mode is shown instead of another move.
                if (changeCount == 8 || temp_e_Bloods == 0 || temp_m_Bloods == 0)
                {
                    // Reset so that a later duel starts a fresh count.
                    changeCount = 0;
                    if (ps == 12)
                    {
                        UIYXD_LunZhanPanel.Instance.ShowResult(2);
                    }
                    else
                    {
                        UIMainMenu_JiaoChang.Instance.ActiveResult();
                    }
                }
                else
                {
                    ChangSkill();
                }
            }
        }

        // isWaiting clears itself two seconds after each move.
        if (isWaiting)
        {
            cnt += Time.deltaTime;
            if (cnt >= 2)
            {
                isWaiting = false;
                cnt = 0;
            }
        }

    }

    public override void Init()
    {
        Instance = this;
        dzPanel = gameObject;
        list_enemySkill = new List<PairData>();
        list_mySkill = new List<PairData>();
    } 

    public override void OnActivePanel()
    {

        // Exactly four skill slots per side are assumed, so both icon arrays need at least four
        // entries.
        for (int i = 0; i < 4; i++)
        {
            myCz_skills[i].gameObject.SetActive(false);
            enemy_skills[i].gameObject.SetActive(false);
        }
        my_sh.gameObject.SetActive(false);
        enemy_sh.gameObject.SetActive(false);
        enemy_box.SetActive(false);
        my_box.SetActive(false);
        SetInfo();
        ShowSkills();
    }


    /// <summary>
    /// ps must be 9 or 12 before this runs. Otherwise enemy and mydc stay null and the lookups
    /// after the branches throw.
    /// </summary>
    public void SetInfo()
    {
        my_name.text = GameMain.GetInstance().Me.m_PlayerName;
        DaChenInfo enemy = null;
        DaChenInfo mydc = null;
        if (ps == 12)
        {
            enemy = UIYXD_MainPanel.Instance.curSJ.sj;
            enemy_qizhu.text = UIYXD_MainPanel.Instance.curSJ.zhuren;
            mydc = UIYXD_LunZhanPanel.Instance.m_chenzi;
            int type = UIYXD_MainPanel.Instance.curSJ.type;
            // type 1–4 selects which aptitude is shown and which attribute becomes each side's
            // starting bloods.
            if (type == 1)
            {
                myCz_zizhi.text = "" + mydc.zizhi_business;
                enemy_zizhi.text = "" + enemy.zizhi_business;
                duizhanType.spriteName = "text_shangyelunzhan";
                start_e_Bloods = enemy.xx_bus;
                start_m_Bloods = mydc.xx_bus;
            }
            else if (type == 2)
            {
                myCz_zizhi.text = "" + mydc.zizhi_agriculture;
                enemy_zizhi.text = "" + enemy.zizhi_agriculture;
                duizhanType.spriteName = "text_nongyelunzhan";
                start_e_Bloods = enemy.xx_agr;
                start_m_Bloods = mydc.xx_agr;
            }
            else if (type == 3)
            {
                myCz_zizhi.text = "" + mydc.zizhi_politics;
                enemy_zizhi.text = "" + enemy.zizhi_politics;

                duizhanType.spriteName = "text_zhengzhilunzhan";
                start_e_Bloods = enemy.xx_pol;
                start_m_Bloods = mydc.xx_pol;
            }
            else if (type == 4)
            {
                myCz_zizhi.text = "" + mydc.zizhi_molitary;
                enemy_zizhi.text = "" + enemy.zizhi_molitary;

                duizhanType.spriteName = "text_junshilunzhan";
                start_e_Bloods = enemy.xx_mol;
                start_m_Bloods = mydc.xx_mol;
            }
            int my_xinxin = 100;
            int enemy_xinxin = 100;
            // The factor is (x + (100 − x) × 0.5) / 100. With both values fixed at 100 it is 1.0
            // and the bloods stay unchanged; x = 60 would give 0.8.
            double zengshang = (((my_xinxin) + ((100 - my_xinxin) * 0.5)) / 100);
            start_m_Bloods = (int)(start_m_Bloods * zengshang);
            zengshang = (((enemy_xinxin) + ((100 - enemy_xinxin) * 0.5)) / 100);
            start_e_Bloods = (int)(start_e_Bloods * zengshang);
            // In this mode my side starts full, so the total equals the start.
            total_m_Bloods = start_m_Bloods;
            my_bloods.value = 1;
        }
        else if (ps == 9)
        {
            enemy = UIMainMenu_JiaoChang.Instance.GetDaChenInfo(UIMainMenu_JiaoChang.Instance.targetDcID);
            mydc = GameMain.GetInstance().Me.GetMyChenZi(UIMainMenu_JiaoChang.Instance.m_chenziId);
            enemy_qizhu.text = UIMainMenu_JiaoChang.Instance.playerName;
            myCz_zizhi.text = "" + mydc.GetTotalZiZhi();
            enemy_zizhi.text = "" + enemy.GetTotalZiZhi();
            start_e_Bloods = enemy.GetTotalAbility();
            total_m_Bloods = mydc.GetTotalAbility();
            // My side keeps the bloods carried in from the JiaoChang panel: 300 out of a total
            // ability of 1200 gives a bar of 0.25.
            start_m_Bloods = UIMainMenu_JiaoChang.Instance.m_curBloods;
            my_bloods.value = start_m_Bloods / (float)mydc.GetTotalAbility();

        }

        DaChen mydcInf = GameData.GetInstance().GetDaChenInfo(false, mydc.dachenid);
        myCz_head.spriteName = "" + mydcInf.headId;
        myCz_name.text = mydcInf.name;


        DaChen dacheninfo = GameData.GetInstance().GetDaChenInfo(false, enemy.dachenid);
        enemy_head.spriteName = "" + dacheninfo.headId;
        enemy_name.text = dacheninfo.name;

        // The working bloods start from the values just loaded, and ShuaXue only ever lowers them.
        temp_e_Bloods = start_e_Bloods;
        temp_m_Bloods = start_m_Bloods;

        enemy_bloods.value = 1;
        enemy_lab_bloods.text = "" + temp_e_Bloods;
        my_lab_bloods.text = "" + temp_m_Bloods;
    }


    /// <summary>
    /// 刷新血量
    /// </summary>
    /// <param name="camp">阵营  1 敌方  2  我方</param>
    /// <param name="shZ">伤害值</param>
    public void ShuaXue(int camp, int shZ)
    {
        // camp 1 hits the enemy and any other value hits my side. The result is clamped at 0 so
        // Update can detect the end. For example, an enemy start of 1000 and damage of 250 leaves
        // 750 and a bar of 0.75, while damage of 1200 leaves 0 and an empty bar.
        if (camp == 1)
        {
            my_sh.gameObject.SetActive(false);
            enemy_sh.gameObject.SetActive(true);
            enemy_sh.text = "生命 -" + shZ;
            temp_e_Bloods = temp_e_Bloods - shZ;
            if (temp_e_Bloods < 0)
            {
                temp_e_Bloods = 0;
            }

            float val = (float)temp_e_Bloods / (float)start_e_Bloods;
            enemy_bloods.value = val;
            enemy_lab_bloods.text = "" + temp_e_Bloods;
        }
        else
        {
            enemy_sh.gameObject.SetActive(false);
            my_sh.gameObject.SetActive(true);
            my_sh.text = "生命 -" + shZ;
            temp_m_Bloods = temp_m_Bloods - shZ;
            if (temp_m_Bloods < 0)
            {
                temp_m_Bloods = 0;
            }

            float val = (float)temp_m_Bloods / (float)total_m_Bloods;
            my_bloods.value = val;
            my_lab_bloods.text = "" + temp_m_Bloods;
        }
    }

    /// <summary>
    /// 首次显示
    /// </summary>
    public void ShowSkills()
    {
        // Restarting at 0 makes a new duel read both skill lists from the front.
        showIndex = 0;
        // The opening play counts as the first exchange.
        changeCount = 1;

        // es is set to 0 right before the test, so the opening move is always the enemy branch
        // with index 2, and its damage goes to my side.
        es = 0;
        if (es == 1)//我方
        {
            index = 1;

            if (list_mySkill[showIndex].m_First == 1)   //如果技能开启
            {
                myCz_skills[showIndex].gameObject.SetActive(true);
            }

            enemy_box.SetActive(false);
            my_box.SetActive(true);
            my_box.transform.Find("Label").GetComponent<UILabel>().text = GetSkillInfo(index, showIndex + 1, list_mySkill[showIndex].m_First);
            ShuaXue(index, list_mySkill[showIndex].m_Second);
        }
        else if (es == 0)    //敌方
        {
            index = 2;
            if (list_enemySkill[showIndex].m_First == 1)  //如果技能开启
            {
                enemy_skills[showIndex].gameObject.SetActive(true);
            }

            enemy_box.SetActive(true);
            my_box.SetActive(false);
            enemy_box.transform.Find("Label").GetComponent<UILabel>().text = GetSkillInfo(index, showIndex + 1, list_enemySkill[showIndex].m_First);
            ShuaXue(index, list_enemySkill[showIndex].m_Second);
        }
        isWaiting = true;
        isShow = true;
    }

    //切换技能  敌我双方轮流出招
    public void ChangSkill()
    {
        // Writes the move counters to the Unity console.
        print("qqq    " + changeCount+"    "+showIndex+"  e "+list_enemySkill.Count+ " m   "+list_mySkill.Count);
        // Trace from ShowSkills (count 1, enemy slot 0): moves 2, 4, 6 and 8 are mine and raise
        // showIndex after use, while moves 3, 5 and 7 are the enemy's. Each side therefore plays
        // slots 0–3 once, showIndex ends at 4, and both lists need at least four entries.
        changeCount++;
        // All icons are hidden first so that only the slot used by this move can light up.
        for (int i = 0; i < 4; i++)
        {
            myCz_skills[i].gameObject.SetActive(false);
            enemy_skills[i].gameObject.SetActive(false);
        }

        if (index == 1)
        {
            if (list_enemySkill[showIndex].m_First == 1)  //如果技能开启
            {
                enemy_skills[showIndex].gameObject.SetActive(true);
            }
            my_box.SetActive(false);
            enemy_box.SetActive(true);

            // GetSkillInfo receives index before it is flipped, so the enemy's line here uses camp
            // 1 and my line below uses the other set.
            enemy_box.transform.Find("Label").GetComponent<UILabel>().text = GetSkillInfo(index, showIndex + 1, list_enemySkill[showIndex].m_First);

            index = 2;
            ShuaXue(index, list_enemySkill[showIndex].m_Second);
            if (changeCount % 2 == 0)
            {
                showIndex++;
            }
        }
        else
        {
            if (list_mySkill[showIndex].m_First == 1)   //如果技能开启
            {
                myCz_skills[showIndex].gameObject.SetActive(true);
            }
            enemy_box.SetActive(false);
            my_box.SetActive(true);

            my_box.transform.Find("Label").GetComponent<UILabel>().text = GetSkillInfo(index, showIndex + 1, list_mySkill[showIndex].m_First);
            index = 1;
            ShuaXue(index, list_mySkill[showIndex].m_Second);
            if (changeCount % 2 == 0)
            {
                showIndex++;
            }
        }
        isWaiting = true;
        print("hhh    " + changeCount + "    " + showIndex);
    }

    /// <summary>
    /// Returns true only when all four skill icons of one side are active: the enemy's icons for
    /// start 1, and mine for any other value.
    /// </summary>
    public bool isEnd(int start)
    {
        bool result = true;
        if (start == 1)
        {
            for (int i = 0; i < 4; i++)
            {
                if (!enemy_skills[i].gameObject.activeSelf)
                {
                    result = false;
                    break;
                }
            }
        }
        else
        {
            for (int i = 0; i < 4; i++)
            {
                if (!myCz_skills[i].gameObject.activeSelf)
                {
                    result = false;
                    break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// type 1, an opened skill, returns that skill's name for skillID 1–4 whatever the camp. Any
    /// other type returns a camp-specific line, and ids outside 1–4 return an empty string.
    /// </summary>
    public string GetSkillInfo(int camp, int skillID, int type)
    {
        string msg = string.Empty;
        if (type == 1)
        {
            if (skillID == 1)
            {
                msg = "孙子兵法：知己知彼 百战不殆";
            }
            else if (skillID == 2)
            {
                msg = "神农：天降瑞雪 五谷丰登";
            }
            else if (skillID == 3)
            {
                msg = "范雎：远交近攻 联纵连横";
            }
            else if (skillID == 4)
            {
                msg = "白圭：斗转乾坤 扭亏为盈";
            }
        }
        else
        {
            if (camp == 1)
            {
                if (skillID == 1)
                    msg = "远其强而攻其弱，避期众而击其寡。此乃兵家第一要点！";
                else if (skillID == 2)
                    msg = "《知本提纲》乃兴农好书，若能授之于民，粮食当无忧矣！";
                else if (skillID == 3)
                    msg = "民间邪教，妖言惑众，朝代当火速围剿，以固社稷！";
                else if (skillID == 4)
                    msg = "商业兴则国家兴，商业衰则国家衰。振兴商业乃社稷之重中之重。";
            }
            else
            {
                if (skillID == 1)
                    msg = "兵者，国之大事，死生之地，存亡之道，不可不察也。";
                else if (skillID == 2)
                    msg = "异邦作物，如若玉米甘薯，易钟而唯美，当多多引进种植！";
                else if (skillID == 3)
                    msg = "远宦官，疏外戚，我大唐方能永世长存";
                else if (skillID == 4)
                    msg = "古人云士农工商，视商低贱，嗤之以鼻，真乃谬论。";
            }

        }
        return msg;
    }




}
