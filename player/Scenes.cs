// The start: builds the project's scenes in code, as the Unity player loads them from scene files.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	// Panel templates: "Class: field=Child,Child ..." - each field typed UIGamePanelBase, UIGamePanelBase[] or
	// GameObject gets its concrete child panels, made inside the parent so that a clone carries them (jobs.md);
	// a kind that names no class makes a blank slot of that name, "Kind@path" puts it under that child, "^Name"
	// links the object of that name made before beside the owner (Part); "+Class" adds that engine component to the owner.
	static readonly string[] Table = {
		"UIManager: m_chongzhiPanel=UIMainMenu_ChongZhi m_guoliPanel=UINationalPower m_jiangChenInfoPanel=UIDetail_JiangChen m_msgBox=UIMsgTipBox helpPanel=UIHelpPanel shenJiPanel=UITipShenJi itemDetail=UIDetail_ZhenBao selectPropPanel=UiSelectItemPanel",
		"mainManage: main_panel=main_1Manage,main_2Manage,main_3Manage PanelInMain=UIMainMenu_Shenji,UIMainMenu_XianGong,UIMainMenu_Message,UIMainMenu_HuoDong,UIMainMenu_QiFu,UIMainMenu_QianDao,UIMainMenu_Store,UIMainMenu_JiaoLiu,UIMainMenu_SheZhi bg_lv=bg_lv@tianBingPanel bg_lv_2=bg_lv_2@tianBingPanel skill_name=skill_name@tianBingPanel skill_effect=skill_effect@tianBingPanel up_effect=up_effect@tianBingPanel consumeGold=consumeGold@tianBingPanel btn_qingshen=btn_qingshen@tianBingPanel btn_up=btn_up@tianBingPanel tbCount=tbCount@tianBingPanel m_icons=icon1@scPanel,icon2@scPanel btn_cz=btn_cz@scPanel btn_lq=btn_lq@scPanel",
		"UIHelpPanel: lab_content=content0,content1,content2,content3,content4,content5,content6,content7,content8,content9,content10",
		"UIMainMenu_HouGong: m_Panels=UIHG_Loading,UIHG_MainMenu,UIHG_ChuXiuGong,UIHG_SanGongLiuYuan,UIHG_JiaoTaiDianPanel,UIHG_LengGong,UIHG_TaiHeDian,UIHG_YuHuaYuan,UIHG_XiuJianPanel,UIHG_FeiZiInfoPanel,UIHG_HouGongShiLi",
		"UIHG_ChuXiuGong: xuanxiuPanel=UIHG_CXG_XuanXiu peiyangPanel=UIHG_CXG_PeiYang fzlbPanel=UIHG_CXG_FeiziLiebiao m_Buttons=tab_xuanxiu,tab_peiyang btn_sure=btn_sure@box",
		"UIHG_CXG_XuanXiu: gn1=gn1@resultPanel gn2=gn2@resultPanel gn3=gn3@resultPanel tip=tip@resultPanel re_gn=re_gn@resultPanel re_tip=re_tip@resultPanel xuanxiuCount=xuanxiuCount@xxmainPanel feiyong=feiyong@xxmainPanel fyGold=fyGold@xxmainPanel",
		"UIHG_CXG_PeiYang: m_template=UiSlotMaid@grid",
		"UIHG_CXG_FeiziLiebiao: m_template=UiSlotCXGFeiZiItem@grid",
		"UIHG_SanGongLiuYuan: m_Panels=UISGLY_Feizi,UISGLY_FeiWeiPanel,UISGLY_LiGongPanel,UIDetail_FeiZi,UIDetail_FeiWei m_Buttons=tab_feizi,tab_feiwei,tab_ligong m_resultItem=result1@resultPanel,result2@resultPanel,result3@resultPanel",
		"UISGLY_Feizi: m_template=slot@grid",
		"UISGLY_FeiWeiPanel: m_template=slot@grid",
		"UISGLY_LiGongPanel: m_liguanItem=UiSlotLiGuan,UiSlotLiGuan,UiSlotLiGuan,UiSlotLiGuan,UiSlotLiGuan",
		"UiSlotLiGuan: btn_jiasu=btn_jiasu@busyPanel lab_time=lab_time@busyPanel fzHead=fzHead@busyPanel",
		"UIDetail_FeiZi: m_panel=UINaShaPanel,UIShangCiPanel zdy_feiwei=zdy_feiwei@zdyPanel zdy_icon_1=zdy_icon_1@zdyPanel zdy_icon_2=zdy_icon_2@zdyPanel m_input=m_input@zdyPanel",
		"UIShangCiPanel: m_template=UiSlotShangCi@grid",
		"UIHG_JiaoTaiDianPanel: +AudioSource m_Panels=UIHG_JTD_MainPanel,UIHG_JTD_WeiRenPanel,UIHG_JTD_ZhiXingPanel chayuePanel=UIHG_JTD_ChaYue m_btns=btn_zhengdian,btn_zuocedian,btn_youcedian gdStart=gdStart@gdPanel gdChoose=gdChoose@gdPanel gdResult=gdResult@gdPanel lab_event=lab_event@gdPanel/gdChoose lab_vs=lab_vs@gdPanel/gdChoose twoChoosePanel=twoChoosePanel@gdPanel/gdChoose threeChoosePanel=threeChoosePanel@gdPanel/gdChoose t_choose_a=t_choose_a@gdPanel/gdChoose/twoChoosePanel t_choose_b=t_choose_b@gdPanel/gdChoose/twoChoosePanel r_choose_a=r_choose_a@gdPanel/gdChoose/threeChoosePanel r_choose_b=r_choose_b@gdPanel/gdChoose/threeChoosePanel r_choose_c=r_choose_c@gdPanel/gdChoose/threeChoosePanel fzHead=fzHead@gdPanel/gdResult maidHead=maidHead@gdPanel/gdResult s_fz1Head=s_fz1Head@gdPanel/gdResult s_fz2Head=s_fz2Head@gdPanel/gdResult tip_ec=tip_ec@gdPanel/gdResult tip_yw=tip_yw@gdPanel/gdResult danmu=danmu@gdPanel/gdResult",
		"UIHG_JTD_MainPanel: box_tip=box_tip@box",
		"UIHG_JTD_ChaYue: m_template=UiSlotChaYue@grid",
		"UIHG_LengGong: addPanel=UIHG_LG_AddPanel m_template=UiSlotLGLeave@grid",
		"UIHG_LG_AddPanel: m_template=UiSlotLGAdd@grid",
		"UIHG_TaiHeDian: m_Panels=UIHG_THD_YanHui,UIHG_THD_BangDan,UIHG_THD_DuiHuan m_btns=btn_yanhui,btn_bangdan,btn_duihuan",
		"UIHG_THD_YanHui: qwfyPanel=UIHG_THD_YH_FuYan mdyhPanel=UIHG_THD_YH_MyYanHui",
		"UIHG_THD_YH_FuYan: m_item=item1@fyPanel,item2@fyPanel,item3@fyPanel lab_tip=lab_tip@fyPanel yqhCount=yqhCount@xuanzePanel m_input=m_input@xuanzePanel yh_lab_jz=yh_lab_jz@xuanzePanel yh_lab_fz=yh_lab_fz@xuanzePanel yh_lab_wz=yh_lab_wz@xuanzePanel yh_lab_jf=yh_lab_jf@xuanzePanel yh_master=yh_master@xuanzePanel yh_fz=yh_fz@xuanzePanel yh_xiwei=yh_xiwei@xuanzePanel yh_jifen=yh_jifen@xuanzePanel btn_qw=btn_qw@xuanzePanel curYhFenshu=curYhFenshu@wanchengPanel yh_junzhu=yh_junzhu@wanchengPanel yh_feizi=yh_feizi@wanchengPanel yh_jzID=yh_jzID@wanchengPanel yh_xw=yh_xw@wanchengPanel yh_bg=yh_bg@wanchengPanel yh_name=yh_name@wanchengPanel btn_fy=btn_fy@wanchengPanel fy_flag=fy_flag@wanchengPanel finishMask=finishMask@wanchengPanel finishTip=finishTip@wanchengPanel cur_money=cur_money@choosePanel loadingInfo=loadingInfo@qianWangPanel",
		"UIHG_THD_YH_MyYanHui: feizi1=feizi1@chooseFeiZiPanel feizi2=feizi2@chooseFeiZiPanel feizi3=feizi3@chooseFeiZiPanel gold_1=gold_1@choosePanel gold_2=gold_2@choosePanel yh_name=yh_name@yanhuiPanel yh_fz_head=yh_fz_head@yanhuiPanel yh_fz_name=yh_fz_name@yanhuiPanel yh_fz_shili=yh_fz_shili@yanhuiPanel yh_weizi=yh_weizi@yanhuiPanel lab_time=lab_time@yanhuiPanel yh_feisu=yh_feisu@yanhuiPanel yh_playerID=yh_playerID@yanhuiPanel yhTipPanel=yhTipPanel@yanhuiPanel propPanel=propPanel@yanhuiPanel leaveTip=leaveTip@yanhuiPanel/yhTipPanel finishFlag=finishFlag@yanhuiPanel/yhTipPanel finishTip=finishTip@yanhuiPanel/yhTipPanel fyCount=fyCount@yanhuiPanel/yhTipPanel gainFs=gainFs@yanhuiPanel/yhTipPanel lab_type=lab_type@yanhuiPanel/yhTipPanel lz_text=lz_text@yanhuiPanel/propPanel lz_name=lz_name@yanhuiPanel/propPanel lz_head=lz_head@yanhuiPanel/propPanel btn_lab1=btn_lab1@yanhuiPanel/propPanel btn_lab2=btn_lab2@yanhuiPanel/propPanel",
		"UIHG_THD_BangDan: m_template=UiSlotPdOfTHD@grid",
		"UIHG_THD_DuiHuan: m_template=UiSlotDuiHuan@grid",
		"UIHG_YuHuaYuan: goumaiPanel=UIHG_YHY_GouMai textSuo=textSuo@bgSuo",
		"UIHG_YHY_GouMai: finishPanel=UIHG_YHY_FinishPanel m_wuping=1@zhongzi,2@zhongzi,3@zhongzi,4@zhongzi,5@zhongzi,6@zhongzi,7@zhongzi",
		"UIHG_XiuJianPanel: m_template=UiSlotJianZhu@grid",
		"UIHG_FeiZiInfoPanel: m_template=UislotFzinfoItem maidTotalNum=maidTotalNum@m_xqPanel maid1Num=maid1Num@m_xqPanel maid2Num=maid2Num@m_xqPanel maid3Num=maid3Num@m_xqPanel childAbility=childAbility@m_xqPanel m_template_nan=m_template_nan@m_xqPanel m_template_nv=m_template_nv@m_xqPanel",
		"UIHG_HouGongShiLi: m_template=UiSlotPd@grid",
		"UIMainMenu_JinLuanDian: m_panels=qinzhengManage,zouzhangManage,UIJLD_RenWu,UIJLD_LiBao m_template=UiSlotXianShiLBItem@mXslbPanel/grid lab_time=lab_time@mXslbPanel gg_context=gg_context@ggPanel ss_num=ss_num@libuPanel sy_num=sy_num@libuPanel time=time@beijinPanel name_lab=name_lab@beijinPanel",
		"UiSlotXianShiLBItem: mIcon=icon1,icon2,icon3",
		"qinzhengManage: m_panels=UIJLD_QZ_ZhengShou,UIJLD_QZ_GuoKu,UIJLD_QZ_BangZhu m_Buttons=tab_zhengshou,tab_guoku,tab_bangzhu",
		"UIJLD_RenWu: m_Panels=UIJLD_RW_Day,UIJLD_RW_MingChen,UIJLD_RW_FeiZi,UIJLD_RW_ZhuXian m_buttons=btn_zhuxian,btn_day,btn_mingchen,btn_feizi",
		"UIJLD_RW_Day: m_template=UiSlotRenWu",
		"UIJLD_RW_MingChen: m_template=UiSlotRenWu",
		"UIJLD_RW_FeiZi: m_template=UiSlotRenWu",
		"UIJLD_RW_ZhuXian: btn_qw=btn_qw@m_zxTask btn_lq=btn_lq@m_zxTask",
		"UiSlotRenWu: rw_reward=reward1,reward2,reward3,reward4",
		"UIMainMenu_ShangShuFang: m_Panels=UISSF_PeiYangPanel,UISSF_JueWeiPanel m_btns=btn_peiyang,btn_juewei",
		"UISSF_PeiYangPanel: m_huangziInfoPanel=UIDetail_HuangZi m_template=UiSlotHuangzi@grid s_nan=nan1 s_nv=nv1 +AudioSource m_input=m_input@quMingPanel btn_sure=btn_sure@quMingPanel btn_close=btn_close@quMingPanel fj_name=fj_name@fengjuePanel fj_ability=fj_ability@fengjuePanel fj_juewei=fj_juewei@fengjuePanel fj_mother=fj_mother@fengjuePanel fj_head=fj_head@fengjuePanel",
		"UiSlotHuangzi: m_huoli=huoli1@peiyangPanel,huoli2@peiyangPanel,huoli3@peiyangPanel,huoli4@peiyangPanel,huoli5@peiyangPanel m_level=m_level@peiyangPanel lab_tip=lab_tip@yinerPanel lab_time=lab_time@yinerPanel tip=tip@yinerPanel btn_quMing=btn_quMing@yinerPanel btn_jiasu=btn_jiasu@yinerPanel",
		"UISSF_JueWeiPanel: m_template_nan=row_nan@list m_template_nv=row_nv@list",
		"UIMainMenu_HanLinYuan: m_Panels=UIHLY_DaChenListPanel,UIHLY_ZhaoMu m_btns=btn_dachen,btn_zhaomu",
		"UIHLY_DaChenListPanel: m_template=UiSlotDaChen@grid lab_sy=lab_sy@resultPanel lab_ny=lab_ny@resultPanel lab_zz=lab_zz@resultPanel lab_js=lab_js@resultPanel uPropPanel=uPropPanel@zsPanel huaLingPanel=huaLingPanel@zsPanel peiDianPanel=peiDianPanel@zsPanel msgTipPanel=msgTipPanel@zsPanel dc_head=dc_head@zsPanel/uPropPanel dc_name=dc_name@zsPanel/uPropPanel curLevel=curLevel@zsPanel/uPropPanel totalSx=totalSx@zsPanel/uPropPanel icon=icon@zsPanel/uPropPanel extraLimit=extraLimit@zsPanel/uPropPanel extraZizhi=extraZizhi@zsPanel/uPropPanel propName=propName@zsPanel/uPropPanel hl_icon=hl_icon@zsPanel/huaLingPanel cur_dc_head=cur_dc_head@zsPanel/peiDianPanel cdc_name=cdc_name@zsPanel/peiDianPanel totalValue=totalValue@zsPanel/peiDianPanel peidianCount=peidianCount@zsPanel/peiDianPanel zz_bus=zz_bus@zsPanel/peiDianPanel zz_agr=zz_agr@zsPanel/peiDianPanel zz_pol=zz_pol@zsPanel/peiDianPanel zz_mol=zz_mol@zsPanel/peiDianPanel btn_dian=btn_dian@zsPanel/peiDianPanel",
		"UiSlotDaChen: pjNum=pjNum@bg_pj",
		"UIHLY_ZhaoMu: m_template=UiSlotDaChen_Zhaomu@grid",
		"UIMainMenu_LingYanGe: m_template=UiSlotMingJiang@grid",
		"UIMainMenu_CultureMonument: m_template=UiSlotCulture",
		"UiSlotCulture: npLabel=npLabel@detail culturePoint=culturePoint@detail max=max@detail btn_sj=btn_sj@detail lab_bus=lab_bus@maskPanel lab_agr=lab_agr@maskPanel lab_pol=lab_pol@maskPanel lab_mol=lab_mol@maskPanel lab_level=lab_level@maskPanel",
		"UIDetail_JiangChen: skillItem=UiSlotSkillItem@lzjPanel,UiSlotSkillItem@lzjPanel,UiSlotSkillItem@lzjPanel,UiSlotSkillItem@lzjPanel bus_czd=bus_czd@topoPanel bus_zz=bus_zz@topoPanel bus_per=bus_per@topoPanel bus_jindu=bus_jindu@topoPanel agr_czd=agr_czd@topoPanel agr_zz=agr_zz@topoPanel agr_per=agr_per@topoPanel agr_jindu=agr_jindu@topoPanel pol_czd=pol_czd@topoPanel pol_zz=pol_zz@topoPanel pol_per=pol_per@topoPanel pol_jindu=pol_jindu@topoPanel mol_czd=mol_czd@topoPanel mol_zz=mol_zz@topoPanel mol_per=mol_per@topoPanel mol_jindu=mol_jindu@topoPanel propNum=propNum@topoPanel xsd_num=xsd_num@xidianPanel cur_bus=cur_bus@xidianPanel cur_agr=cur_agr@xidianPanel cur_pol=cur_pol@xidianPanel cur_mol=cur_mol@xidianPanel xd_bus=xd_bus@xidianPanel xd_agr=xd_agr@xidianPanel xd_pol=xd_pol@xidianPanel xd_mol=xd_mol@xidianPanel cur_money=cur_money@lzjPanel cur_propNum=cur_propNum@lzjPanel",
		"UiSlotSkillItem: m_stars=star1,star2,star3 upPropNum=upPropNum@upStarInfo upMoney=upMoney@jindu",
		"UIMainMenu_ZhenBaoGe: m_Panels=UIZBG_ZhenBao,UIZBG_Item,UIZBG_Synthesis m_detailPanel=UIDetail_ZhenBao m_btns=btn_zhenbao,btn_item,btn_hecheng",
		"UIZBG_ZhenBao: m_zhenbaoPanels=UiSlotZhenBao,UiSlotZhenBao,UiSlotZhenBao,UiSlotZhenBao",
		"UiSlotZhenBao: m_btnZhenbao=zb1,zb2,zb3,zb4 num=num1,num2,num3,num4",
		"UIZBG_Item: m_template=UiSlotItem@grid",
		"UIZBG_Synthesis: m_template=UiSlotSysthesis@grid targetName=targetName@InfoPanel targetIcon=targetIcon@InfoPanel targetDetail=targetDetail@InfoPanel targetNum=targetNum@InfoPanel material_1_icon=material_1_icon@InfoPanel material_1_name=material_1_name@InfoPanel material_1_count=material_1_count@InfoPanel material_2_icon=material_2_icon@InfoPanel material_2_name=material_2_name@InfoPanel material_2_count=material_2_count@InfoPanel material_3_icon=material_3_icon@InfoPanel material_3_name=material_3_name@InfoPanel material_3_count=material_3_count@InfoPanel",
		"UIMainMenu_YouLi: m_stars=star1,star2,star3,star4,star5,star6,star7,star8,star9,star10 zz_curys=zz_curys@zhenzaiPanel zz_ysLimit=zz_ysLimit@zhenzaiPanel zz_curRice=zz_curRice@zhenzaiPanel zz_curMoney=zz_curMoney@zhenzaiPanel zz_consume=zz_consume@zhenzaiPanel zz_limit=zz_limit@zhenzaiPanel ys_curys=ys_curys@ysPanel ys_ysLimit=ys_ysLimit@ysPanel ys_consume=ys_consume@ysPanel ys_freeNum=ys_freeNum@ysPanel tip_ys=tip_ys@ysPanel icon_g=icon_g@ysPanel re_icon=re_icon@xfResultPanel re_num=re_num@xfResultPanel re_biaoyu=re_biaoyu@xfResultPanel",
		"UIMainMenu_WaiWuFu: m_dengji=dj1,dj2,dj3,dj4,dj5 m_items=item1,item2,item3,item4,item5,item6,item7,item8,item9,item10,item11,item12 m_template=UiSlotAwardItem@awardPanel/grid aw_count=aw_count@awardPanel re_name=re_name@result",
		"UIMainMenu_WangFuNeiYuan: qinganPanel=UIDetail_QingAn qingAnData=UiSlotQingAnSeat,UiSlotQingAnSeat,UiSlotQingAnSeat,UiSlotQingAnSeat",
		"UIMainMenu_LongFengDian: weihunPanel=UILFD_WeiHunPanel yihunPanel=UILFD_YiHuanPanel tqInfoPanel=UILFD_InfoList m_huangziInfoPanel=UIDetail_HuangZi m_btns=tab_weihun,tab_yihun m_template=UiSlotXiangQin@chaKanPanel/grid btn_px_1=btn_px_1@paixuPanel btn_px_2=btn_px_2@paixuPanel btn_px_3=btn_px_3@paixuPanel cur_gold=cur_gold@cktqPanel tip_wu=tip_wu@cktqPanel btn_allRefuse=btn_allRefuse@cktqPanel m_TqTemplate=m_TqTemplate@cktqPanel m_head=m_head@chaKanPanel m_jw=m_jw@chaKanPanel m_name=m_name@chaKanPanel m_ablity=m_ablity@chaKanPanel m_parentName=m_parentName@chaKanPanel m_gold=m_gold@chaKanPanel m_sxConsume=m_sxConsume@chaKanPanel g_guoli=g_guoli@hqFinishPanel o_head=o_head@hqFinishPanel t_head=t_head@hqFinishPanel item2_num=item2_num@hqFinishPanel",
		"UILFD_WeiHunPanel: m_template=UiSlotCouple@grid zd_cur_gold=zd_cur_gold@zhidTqPanel zd_hz_name=zd_hz_name@zhidTqPanel zd_hz_ability=zd_hz_ability@zhidTqPanel zd_hz_head=zd_hz_head@zhidTqPanel zd_hz_juewei=zd_hz_juewei@zhidTqPanel m_input=m_input@zhidTqPanel zhid_jw=zhid_jw@zhidTqPanel zhid_consume=zhid_consume@zhidTqPanel zhid_prop=zhid_prop@zhidTqPanel all_cur_gold=all_cur_gold@allTqPanel all_hz_name=all_hz_name@allTqPanel all_hz_ability=all_hz_ability@allTqPanel all_hz_head=all_hz_head@allTqPanel all_hz_juewei=all_hz_juewei@allTqPanel all_tq_jw=all_tq_jw@allTqPanel all_tq_consume=all_tq_consume@allTqPanel all_tq_prop=all_tq_prop@allTqPanel",
		"UILFD_YiHuanPanel: m_template=UiSlotCouple@grid",
		"UILFD_InfoList: m_template=UiSlotTiQinItem@grid",
		"UiSlotTiQinItem: tb_txt=tb_txt@yuanbao",
		"UIMainMenu_ZhengFuShiJie: levelPanel=UIZFSJ_GuanKaPanel attackPanel=UIZFSJ_AttackPanel taofaPanel=UIZFSJ_TaoFaBang zhengzhanPanel=UIZFSJ_ZhengZhanBang",
		"UIZFSJ_GuanKaPanel: m_mapList=map1,map2,map3,map4,map5,map6,map7,map8,map9,map10,map11,map12,map13,map14,map15,map16,map17,map18,map19,map20,map21,map22,map23,map24,map25,map26,map27,map28,map29,map30",
		"UIZFSJ_AttackPanel: zhandouPanel=UIZFSJ_ZhanDouPanel tianbCount=tianbCount@gainPanel head=head@gainPanel icCount=icCount@gainPanel/head gainValue=gainValue@gainPanel",
		"UIZFSJ_TaoFaBang: m_tafaItem=UiSlotTaFa,UiSlotTaFa,UiSlotTaFa gaojiAwards=award1@winPanel,award2@winPanel,award3@winPanel,award4@winPanel mzhandouPanel=UIZFSJ_ZhanDouPanel money=money@winPanel zhangong=zhangong@winPanel culturePoint=culturePoint@winPanel w_lab_tb=w_lab_tb@winPanel w_tb=w_tb@winPanel/w_lab_tb l_lab_tb=l_lab_tb@losePanel l_tb=l_tb@losePanel/l_lab_tb",
		"UiSlotTaFa: icons=icon1,icon2,icon3,icon4",
		"UIZFSJ_ZhengZhanBang: m_template=UiSlotTxtPd@grid",
		"UIMainMenu_LianMeng: m_Panels=UILM_JiaRuPanel,UILM_MainPanel,UILM_DetailPanel pdPanel=UILM_Paihangbang lm_name=lm_name@detailPanel lm_exp=lm_exp@detailPanel lm_money=lm_money@detailPanel lm_power=lm_power@detailPanel lm_xuanyan=lm_xuanyan@detailPanel lm_count=lm_count@detailPanel m_template=UiSlotLabTwo@detailPanel/grid m_ggTemplate=UiSlotJcGongGao@morePanel/grid",
		"UILM_DetailPanel: m_Panels=UILM_MemberPanel,UILM_ManagerPanel,UILM_DuiHuanPanel,UILM_FuBenPanel,UILM_ConstructForDay,UILM_CreateMiracle detailMorePanel=UILM_MoreDetail",
		"UILM_JiaRuPanel: lab_time=lab_time@tipPanel resultPanel=resultPanel@chaxunPanel result_lmName=result_lmName@chaxunPanel/resultPanel result_level=result_level@chaxunPanel/resultPanel result_mengzhu=result_mengzhu@chaxunPanel/resultPanel result_memNum=result_memNum@chaxunPanel/resultPanel result_xuanyan=result_xuanyan@chaxunPanel/resultPanel",
		"UILM_MainPanel: m_input=m_input@editPanel",
		"UILM_MemberPanel: m_template=UiSlotLmMember@grid curPs=curPs@zhiweiPanel btn_fumengzhu=btn_fumengzhu@zhiweiPanel btn_jingying=btn_jingying@zhiweiPanel btn_chenyuan=btn_chenyuan@zhiweiPanel",
		"UILM_ManagerPanel: m_lmName=m_lmName@modifyPanel m_lmXuanYan=m_lmXuanYan@modifyPanel m_lmGongGao=m_lmGongGao@modifyPanel namePanel=namePanel@modifyPanel editPanel=editPanel@modifyPanel m_nameInput=m_nameInput@modifyPanel/namePanel e_title=e_title@modifyPanel/editPanel m_context=m_context@modifyPanel/editPanel lm_count=lm_count@joinPanel tip_wu=tip_wu@joinPanel objParent=objParent@joinPanel m_template=UiSlotLabTwo@joinPanel/objParent",
		"UILM_MoreDetail: btn_lmManager=btn_lmManager@grid",
		"UILM_DuiHuanPanel: m_btns=btn_putong,btn_gaoji m_template=UiSlotDuiHuanOfItem@lowerPanel m_template_h=UiSlotFBDuiHuan@highterPanel",
		"UiSlotDuiHuanOfItem: count=count@countBox",
		"UILM_CreateMiracle: m_template=UiSlotQiJi@cm_mainPanel/grid m_template1=UiSlotQjXiangQing@infoPanel/grid m_jxCount=m_jxCount@m_choosePanel m_jzLevel=m_jzLevel@m_choosePanel m_jzJinDu=m_jzJinDu@m_choosePanel m_money=m_money@m_choosePanel",
		"UILM_FuBenPanel: ghItem=gh0@fbghPanel,gh1@fbghPanel,gh2@fbghPanel,gh3@fbghPanel,gh4@fbghPanel,gh5@fbghPanel,gh6@fbghPanel jc_sum=jc_sum@fbghPanel killBoss=killBoss@infoPanel gainExp=gainExp@infoPanel finaler=finaler@infoPanel m_template_infoItem=UiSlotPdThour@infoPanel/grid bloods=bloods@fb_zhandouPanel bloodsTiao=bloodsTiao@fb_zhandouPanel dc_combatAbility=dc_combatAbility@fb_zhandouPanel bg_combatAbility=bg_combatAbility@fb_zhandouPanel bossIcon=bossIcon@fb_zhandouPanel bossName=bossName@fb_zhandouPanel dcTip=dcTip@fb_zhandouPanel dcHead=dcHead@fb_zhandouPanel btn_combat=btn_combat@fb_zhandouPanel kuang=kuang@fb_zhandouPanel dachenPanel=dachenPanel@fb_zhandouPanel m_sol=m_sol@fb_zhandouPanel/dachenPanel m_template_dc=UiSlotDaChenOfLm@fb_zhandouPanel/dachenPanel/grid resultPanel=resultPanel@fb_zhandouPanel sh=sh@fb_zhandouPanel/resultPanel gx=gx@fb_zhandouPanel/resultPanel m_gold=m_gold@OpenPanel consume_gold=consume_gold@OpenPanel lm_money=lm_money@OpenPanel consume_lmMoney=consume_lmMoney@OpenPanel",
		"UIMainMenu_JiaoChang: fengguanPanel=UIJC_GZRM_FengGuan guanweiPanel=UIJC_GZRM_GuanWei fangsouInfoPanel=UIJC_LFXX_FangSouInfo chourenPanel=UIJC_LFXX_ChouRen duizhanPanel=UIYXD_LZ_DuiZhan dc_info=dc1@jiaochangPanel,dc2@jiaochangPanel,dc3@jiaochangPanel m_aItem=0@liansPanel,1@liansPanel,2@liansPanel,3@liansPanel,4@liansPanel,5@liansPanel last_name=last_name@jcmianPanel last_event=last_event@jcmianPanel head=head@jcmianPanel lab_chushi=lab_chushi@jcmianPanel tip=tip@jiaochangPanel player_Name=player_Name@jiaochangPanel player_dcNum=player_dcNum@jiaochangPanel myName=myName@jiaochangPanel my_dc_name=my_dc_name@jiaochangPanel my_dc_head=my_dc_head@jiaochangPanel my_dc_zizhi=my_dc_zizhi@jiaochangPanel tip_winCount=tip_winCount@jiaochangPanel t_win=t_win@jiaochangPanel my_dc_attack=my_dc_attack@jiaochangPanel my_dc_skill=my_dc_skill@jiaochangPanel my_dc_blood=my_dc_blood@jiaochangPanel m_xuot=m_xuot@jiaochangPanel dc_head=dc_head@zhunzouPanel dc_name=dc_name@zhunzouPanel m_template=UiSlotPd@bangdanPanel/grid my_zhi=my_zhi@bangdanPanel my_pm=my_pm@bangdanPanel l_gold=l_gold@linshiPanel l_hz=l_hz@linshiPanel l_attack=l_attack@linshiPanel l_skill=l_skill@linshiPanel l_bloods=l_bloods@linshiPanel p_bloods=p_bloods@linshiPanel m_templateLS=UiSlotLsItem@linshiPanel/grid m_danmu=m_danmu@liansPanel dmContext=dmContext@liansPanel/m_danmu m_ggTemplate=UiSlotJcGongGao@moreInfoPanel/grid",
		"UIJC_GZRM_FengGuan: m_template=UiSlotFengGuan@grid fgTipPanel=fgTipPanel@fengGuanPanel fgResultPanel=fgResultPanel@fengGuanPanel t_juewi=t_juewi@fengGuanPanel/fgTipPanel t_name=t_name@fengGuanPanel/fgTipPanel t_head=t_head@fengGuanPanel/fgTipPanel t_bus=t_bus@fengGuanPanel/fgTipPanel t_bus_add=t_bus_add@fengGuanPanel/fgTipPanel t_agr=t_agr@fengGuanPanel/fgTipPanel t_agr_add=t_agr_add@fengGuanPanel/fgTipPanel t_pol=t_pol@fengGuanPanel/fgTipPanel t_pol_add=t_pol_add@fengGuanPanel/fgTipPanel t_mol=t_mol@fengGuanPanel/fgTipPanel t_mol_add=t_mol_add@fengGuanPanel/fgTipPanel c_juewi=c_juewi@fengGuanPanel/fgResultPanel c_head=c_head@fengGuanPanel/fgResultPanel c_bus_add=c_bus_add@fengGuanPanel/fgResultPanel c_agr_add=c_agr_add@fengGuanPanel/fgResultPanel c_pol_add=c_pol_add@fengGuanPanel/fgResultPanel c_mol_add=c_mol_add@fengGuanPanel/fgResultPanel",
		"UIMainMenu_YangXinDian: mainPanel=UIYXD_MainPanel m_Panels=UIYXD_LunZhanPanel,UIYXD_InfoPanel,UIYXD_RenMianPanel,UIYXD_BangDanPanel",
		"UIYXD_MainPanel: box_tip=box_tip@box",
		"UIYXD_LunZhanPanel: zhenrongPanel=UIYXD_LZ_ZhenRong yanqingPanel=UIYXD_LZ_YanQing duizhanPanel=UIYXD_LZ_DuiZhan m_aItem=0@liansPanel,1@liansPanel,2@liansPanel,3@liansPanel,4@liansPanel,5@liansPanel dmContext=dmContext@m_danmu bgResult=bgResult@resultPanel ewai_num=ewai_num@xianguanPanel type=type@lunzPanel yanyu=yanyu@mainPanel typeName=typeName@mainPanel head1=head1@mainPanel head2=head2@mainPanel btn=btn@mainPanel",
		"UIYXD_LZ_DuiZhan: enemy_skills=e_skill1,e_skill2,e_skill3,e_skill4 myCz_skills=m_skill1,m_skill2,m_skill3,m_skill4",
		"UIYXD_RenMianPanel: mcPanel=UIYXD_RM_MingChen infoPanel=^UIYXD_InfoPanel shijie=shijie1,shijie2,shijie3 m_input=m_input@xuanyanPanel item1_name=item1_name@m_scPanel item1_icon=item1_icon@m_scPanel item1_have_num=item1_have_num@m_scPanel item1_more_num=item1_more_num@m_scPanel item1_detail=item1_detail@m_scPanel item2_name=item2_name@m_scPanel item2_icon=item2_icon@m_scPanel item2_have_num=item2_have_num@m_scPanel item2_more_num=item2_more_num@m_scPanel item2_detail=item2_detail@m_scPanel",
		"UIYXD_RM_MingChen: m_template=UiSlotMingChen",
		"UIYXD_InfoPanel: m_template=UiSlotChuShiItem",
		"UIYXD_BangDanPanel: m_template=UiSlotPdThour m_btns=btn_mingxing,btn_renqi",
		"UIMainMenu_ChongZhi: rechargeListPanel=UICZ_RechargeList tequanPanel=UICZ_TeQuan",
		"UINationalPower: m_panels=UINP_NationalPower,UINP_Paihangbang,UINP_Achievement m_btns=btn_guoli,btn_chengjiu,btn_paihang",
		"UINP_Paihangbang: m_template=UiSlotPd btn_sure=btn_sure@mbResultPanel mb_name=mb_name@mbResultPanel mb_re=mb_re@mbResultPanel",
		"UINP_Achievement: m_template=UiSlotAchievement@list",
		"UiSlotAchievement: mainName=mainName@mainObj jindutiao=jindutiao@mainObj btn_get=btn_get@mainObj weiDaCheng=weiDaCheng@mainObj yiDaCheng=yiDaCheng@mainObj childName=childName@childObj condition=condition@childObj award=award@childObj mk=mk@childObj",
		"UIMainMenu_XianGong: detailPanel=UIDetail_ShenXian",
		"UIMainMenu_Shenji: m_template=UiSlotShenJi@grid",
		"UIMainMenu_JiangShiFuBen: fb_bangdanPanel=UIYMLX_PangDan m_template=UiSlotFBDachen@fb_selectPanel/grid m_templateDuiHuan=UiSlotFBDuiHuan@fb_duihuanPanel/grid m_templateBangDan=UiSlotPd@bd_grid la_jifen=la_jifen@fb_duihuanPanel zd_my_CombatAbility=zd_my_CombatAbility@fb_ZhandouPanel zd_my_name=zd_my_name@fb_ZhandouPanel zd_my_blood=zd_my_blood@fb_ZhandouPanel zd_my_head=zd_my_head@fb_ZhandouPanel zd_my_jindu=zd_my_jindu@fb_ZhandouPanel zd_yao_CombatAbility=zd_yao_CombatAbility@fb_ZhandouPanel zd_yao_name=zd_yao_name@fb_ZhandouPanel zd_yao_blood=zd_yao_blood@fb_ZhandouPanel zd_yao_jindu=zd_yao_jindu@fb_ZhandouPanel bg_zhanbao=bg_zhanbao@fb_ZhandouPanel lab_sh=lab_sh@fb_ZhandouPanel m_zbTemplate=m_zbTemplate@fb_ZhandouPanel/grid win_jifen=win_jifen@fb_zd_winPanel win_jungong=win_jungong@fb_zd_winPanel win_lab_jifen=win_lab_jifen@fb_zd_winPanel win_lab_jungong=win_lab_jungong@fb_zd_winPanel win_info=win_info@fb_zd_winPanel win_zb=win_zb@fb_zd_winPanel win_zb_num=win_zb_num@fb_zd_winPanel lose_jungong=lose_jungong@fb_zd_losePanel lose_lab_jungong=lose_lab_jungong@fb_zd_losePanel",
		"UIYMLX_PangDan: jifenGrid=jifenGrid@jifenView jishaGrid=jishaGrid@jishaView mcGrid=mcGrid@mcView m_templateThree=UiSlotPd@jifenView/jifenGrid m_templateJs=UiSlotPd@jishaView/jishaGrid m_templateThour=UiSlotPdThour@mcView/mcGrid my_zhi=my_zhi@jifenView my_pm=my_pm@jifenView last_killer=last_killer@jishaView my_mc_pm=my_mc_pm@mcView m_btns=btn_jifen,btn_mingchen,btn_jisha",
		"UIMainMenu_Message: msgNum=msgNum@msgPanel m_template=UiSlotGfMsg@msgPanel/grid gg_context=gg_context@gonggaoPanel m_input=m_input@cdKeyPanel",
		"UIMainMenu_HuoDong: yhPanel=UIHD_FuYanPanel time=time@mainPanel",
		"UIHD_FuYanPanel: m_item=item1@fyPanel,item2@fyPanel,item3@fyPanel",
		"UIMainMenu_QiFu: qian=qian@chouqianPanel qianTong=qianTong@chouqianPanel dizuo=dizuo@chouqianPanel QianWenPanel=QianWenPanel@chouqianPanel qw_type=qw_type@chouqianPanel/QianWenPanel qw_level=qw_level@chouqianPanel/QianWenPanel qw_context=qw_context@chouqianPanel/QianWenPanel qw_reward=qw_reward@chouqianPanel/QianWenPanel lab_num=lab_num@TipPanel",
		"UIMainMenu_QianDao: qdPanel=UIQD_QianDao leijiPanel=UIQD_LeiJi awardListPanel=UIQD_AwardPanel m_btns=btn_qiandao,btn_leiji",
		"UIQD_QianDao: m_template=box@itemPanel/grid",
		"UIQD_LeiJi: m_template=UiSlotLd@grid",
		"UiSlotLd: m_icons=icon1,icon2,icon3 m_nums=num1,num2,num3",
		"UIQD_AwardPanel: m_template=UiSlotQdAwardItem@grid",
		"UIMainMenu_Store: m_Panels=UISC_ChongZhiLiBao,UISC_TeMai,UISC_HuoDongLiBao m_Buttons=btn_czlb,btn_shangcheng,btn_hdlb",
		"UISC_ChongZhiLiBao: m_template=UiSlotChongZhiLiBao@grid",
		"UiSlotChongZhiLiBao: m_items=item1,item2,item3,item4 m_itemNums=itemNum1@item1,itemNum2@item2,itemNum3@item3,itemNum4@item4",
		"UISC_TeMai: m_template=UiSlotTeMai@grid",
		"UISC_HuoDongLiBao: m_template=UiSlotHdItem@grid",
		"UiSlotHdItem: m_icons=icon1,icon2,icon3,icon4 m_nums=num1@icon1,num2@icon2,num3@icon3,num4@icon4",
		"UIMainMenu_JiaoLiu: pingdaoPanel=UIJL_PingDao lianxiPanel=UIJL_LianXi",
		"UIMainMenu_SheZhi: pingBiPanel=UISZ_PingBiLieBiao m_kaiguan=btn_yinyue,btn_yinxiao",
		"UISZ_PingBiLieBiao: m_template=UiSlotPbItem@grid",
		"UIJL_PingDao: m_template=UiSlotCheatItem@grid input_content=input_content@infoPanel m_name=m_name@m_detailInfo m_npValue=m_npValue@m_detailInfo m_bus=m_bus@m_detailInfo m_agr=m_agr@m_detailInfo m_pol=m_pol@m_detailInfo m_mol=m_mol@m_detailInfo m_qmd=m_qmd@m_detailInfo m_zg=m_zg@m_detailInfo m_sl=m_sl@m_detailInfo m_id=m_id@m_detailInfo m_levelInfo=m_levelInfo@m_detailInfo",
	};

	// UIManager.m_Panels 1..17, in the order its Active* methods use (0 is the scene's "loginUI").
	static readonly string[] MainPanels = {
		"mainManage", "UIMainMenu_HouGong", "UIMainMenu_JinLuanDian", "UIMainMenu_ShangShuFang", "UIMainMenu_HanLinYuan",
		"UIMainMenu_LingYanGe", "UIMainMenu_CultureMonument", "UIMainMenu_ZhenBaoGe", "UIMainMenu_WangFuNeiYuan",
		"UIMainMenu_LongFengDian", "UIMainMenu_YouLi", "UIMainMenu_ZhengFuShiJie", "UIMainMenu_WaiWuFu", "UIMainMenu_LianMeng",
		"UIMainMenu_JiaoChang", "UIMainMenu_YangXinDian", "UIMainMenu_JiangShiFuBen",
	};

	static readonly Assembly Game = typeof(UIManager).Assembly;
	static Dictionary<string, string[]> table;

	public static void Register()
	{
		Engine.RegisterScene("Loading", () => new GameObject("Loading").AddComponent<Loading>());
		Engine.RegisterScene("G", BuildG);
		Engine.RegisterScene("photo", () =>
		{
			GameObject photo = new GameObject("photo");
			photo.AddComponent<AudioListener>();
			photo.AddComponent<TakePhoto>();
		});
	}

	static void BuildG()
	{
		GameObject root = new GameObject("UI Root");
		root.AddComponent<UIRoot>();
		Child(root, "Main Camera").AddComponent<Camera>();
		new GameObject("XiaoMi").AddComponent<XiaoMi>();
		loginManage login = Child(root, "loginUI").AddComponent<loginManage>();
		BuildLogin(login);
		new GameObject("GameMsgProcess").AddComponent<GameMsgProcess>();
		new GameObject("ttz").AddComponent<ttz>();
		new GameObject("Res").AddComponent<Res>();

		UIManager ui = new GameObject("UIManager").AddComponent<UIManager>();
		Fill(ui);
		List<UIGamePanelBase> panels = new List<UIGamePanelBase> { login };
		foreach (string name in MainPanels)
		{
			panels.Add((UIGamePanelBase)Template(null, name, name));
		}
		ui.m_Panels = panels.ToArray();
		ui.oneItemTip.AddComponent<UILabel>();
		Child(ui.oneItemTip, "c").AddComponent<UILabel>();
		ui.oneItemTip.SetActive(false);
		ui.itemTip.SetActive(false);
		// The portrait atlas object is plain: LoadTexture gives it its UIAtlas when the first custom portrait loads.
		ui.m_uiAltas = Child(ui.gameObject, "m_uiAltas");
		// The map's YangXinDian icon starts locked, as its button sprite in the scene.
		((mainManage)ui.m_Panels[1]).btn_yanxindian.GetComponent<UIButton>().normalSprite = "icon_9_gray";
		// The deity palace's buttons, one a deity, named by the deity id that ActiveXianGongDetailPanel reads.
		UIMainMenu_XianGong xiangong = ((mainManage)ui.m_Panels[1]).PanelInMain[1].GetComponent<UIMainMenu_XianGong>();
		for (int i = 1; i <= 3; i++) Button(xiangong.mainPanel, i.ToString(), xiangong.gameObject, "ActiveXianGongDetailPanel");
		// A deity's card invites (level 0) or upgrades it.
		UIDetail_ShenXian deity = (UIDetail_ShenXian)xiangong.detailPanel;
		Wire(deity.btn_qingshen, deity.gameObject, "AskUpShenXian");
		Wire(deity.btn_up, deity.gameObject, "AskUpShenXian");
		// A mail row's claim button.
		UiSlotGfMsg mail = ((mainManage)ui.m_Panels[1]).PanelInMain[2].GetComponent<UIMainMenu_Message>().m_template.GetComponent<UiSlotGfMsg>();
		Wire(mail.btn_lq.gameObject, mail.gameObject, "AskGet");
		// The banquet activity's three items, each wired to AddChooseItem (it reads the item id from the name).
		UIHD_FuYanPanel fuyan = (UIHD_FuYanPanel)((mainManage)ui.m_Panels[1]).PanelInMain[3].GetComponent<UIMainMenu_HuoDong>().yhPanel;
		foreach (GameObject item in fuyan.m_item) Wire(item, fuyan.gameObject, "AddChooseItem");
		// The prayer kinds' buttons, which ChooseType tells apart by name.
		GameObject qifu = ((mainManage)ui.m_Panels[1]).PanelInMain[4].gameObject;
		foreach (string name in new string[] { "btn_yinyuan", "btn_caiyun", "btn_guoyun" }) Button(qifu, name, qifu, "ChooseType");
		// The prayer button draws; the drawn stick shows its verse.
		Wire(qifu.GetComponent<UIMainMenu_QiFu>().btn_qifu, qifu, "AskChouQian");
		Wire(qifu.GetComponent<UIMainMenu_QiFu>().qian, qifu, "ShowQianwenPanel");
		// The sign-in calendar: its first day cell (Calendar clones it into the month) with the day label
		// wired to DateOnclick and the signed mark; the claim buttons of a login-reward row and of the
		// day-reward popup.
		UIMainMenu_QianDao qiandao = ((mainManage)ui.m_Panels[1]).PanelInMain[5].GetComponent<UIMainMenu_QianDao>();
		GameObject calendar = ((UIQD_QianDao)qiandao.qdPanel).calendar;
		GameObject day = Child(Child(calendar, "Dates"), "Item1");
		Button(day, "Num", calendar.AddComponent<Calendar>().gameObject, "DateOnclick").AddComponent<UILabel>();
		Child(day, "Btn");
		UiSlotLd loginRow = ((UIQD_LeiJi)qiandao.leijiPanel).m_template.GetComponent<UiSlotLd>();
		Wire(loginRow.btn_lq, loginRow.gameObject, "AskGetAward");
		Wire(((UIQD_AwardPanel)qiandao.awardListPanel).btn_lingqu, qiandao.awardListPanel.gameObject, "AskGetAward");
		// The day-reward strip's arrows.
		UIQD_QianDao signIn = (UIQD_QianDao)qiandao.qdPanel;
		Wire(signIn.arrow_l, signIn.gameObject, "SwitchToLeft");
		Wire(signIn.arrow_r, signIn.gameObject, "SwitchToRight");
		// The store rows' claim, buy and recharge buttons.
		UIMainMenu_Store store = ((mainManage)ui.m_Panels[1]).PanelInMain[6].GetComponent<UIMainMenu_Store>();
		UiSlotChongZhiLiBao gift = ((UISC_ChongZhiLiBao)store.m_Panels[0]).m_template.GetComponent<UiSlotChongZhiLiBao>();
		Wire(gift.btn_lq, gift.gameObject, "AskGetLiBao");
		UiSlotTeMai offer = ((UISC_TeMai)store.m_Panels[1]).m_template.GetComponent<UiSlotTeMai>();
		Wire(offer.btn_lq, offer.gameObject, "AskBuy");
		Wire(offer.btn_cz, offer.gameObject, "ShowRechargePanel");
		GameObject hdPack = ((UISC_HuoDongLiBao)store.m_Panels[2]).m_template;
		Button(hdPack, "btn_buy", hdPack, "AskBuy");
		// Their item icons show the item's detail (a gift's and an event pack's icons are named by item id).
		foreach (UISprite icon in gift.m_items) Wire(icon.gameObject, gift.gameObject, "ShowDetail");
		Wire(offer.prop_icon.gameObject, offer.gameObject, "ShowDetail");
		foreach (UISprite icon in hdPack.GetComponent<UiSlotHdItem>().m_icons) Wire(icon.gameObject, hdPack, "ShowDetail");
		// Chat: the channel and message buttons carry their labels, the channel list its three buttons, a
		// message row opens its sender's menu.
		UIJL_PingDao chat = (UIJL_PingDao)((mainManage)ui.m_Panels[1]).PanelInMain[7].GetComponent<UIMainMenu_JiaoLiu>().pingdaoPanel;
		Child(chat.btn_channel, "Label").AddComponent<UILabel>().text = "综合频道";
		Child(chat.btn_input, "Label").AddComponent<UILabel>().text = "点击这里输入信息";
		for (int i = 1; i <= 3; i++) Button(chat.pidaoPanel, "pindao" + i, chat.gameObject, "ChooseChannel");
		Wire(chat.m_template, chat.m_template, "ShowDetailPanel");
		// The channel button opens the channel list, the message button the input box.
		Wire(chat.btn_channel, chat.gameObject, "ShowChannelPanel");
		Wire(chat.btn_input, chat.gameObject, "ShowInfoPanel");
		// Settings: the sound switches, and a blocked player's remove button.
		UIMainMenu_SheZhi shezhi = ((mainManage)ui.m_Panels[1]).PanelInMain[8].GetComponent<UIMainMenu_SheZhi>();
		foreach (GameObject sound in shezhi.m_kaiguan) Wire(sound, shezhi.gameObject, "GameSound");
		GameObject blocked = ((UISZ_PingBiLieBiao)shezhi.pingBiPanel).m_template;
		Button(blocked, "btn_remove", blocked, "AskRemove");
		// The other locked map icons and the tribute hall's, each wired to mainManage.AskUnlockInfo.
		mainManage main = (mainManage)ui.m_Panels[1];
		main.btn_jiaochang.GetComponent<UIButton>().normalSprite = "icon_1_gray";
		main.btn_lianmeng.GetComponent<UIButton>().normalSprite = "icon_10_gray";
		main.btn_linyange.GetComponent<UIButton>().normalSprite = "icon_12_gray";
		GameObject waiwufu = Button(main.gameObject, "btn_waiwufu", main.gameObject, "AskUnlockInfo");
		waiwufu.AddComponent<UIButton>();
		waiwufu.AddComponent<UISprite>().spriteName = "btn_waiwufu";
		foreach (GameObject icon in new GameObject[] { main.btn_yanxindian, main.btn_jiaochang, main.btn_lianmeng, main.btn_linyange })
		{
			Wire(icon, main.gameObject, "AskUnlockInfo");
		}
		// The map's page arrows; the first-charge button, its gift icons (named by item id when shown), its recharge
		// and claim buttons; the heavenly soldiers' recruit and upgrade buttons.
		Wire(main.arrow_left, main.gameObject, "SwitchUI_left");
		Wire(main.arrow_right, main.gameObject, "SwitchUI_right");
		Wire(main.btn_shouChong, main.gameObject, "ShowShouChongPanel");
		foreach (UISprite gem in main.m_icons) Wire(gem.gameObject, main.gameObject, "ShowDetail");
		Wire(main.btn_cz, main.gameObject, "ActiveChongZhi");
		Wire(main.btn_lq, main.gameObject, "GetShowChongAward");
		Wire(main.btn_qingshen, main.gameObject, "AskUpTianBing");
		Wire(main.btn_up, main.gameObject, "AskUpTianBing");
		// The throne hall. The memorial's seal button stamps; the seal is a prefab (kept out of the scene under an
		// inactive holder, so it never runs itself) carrying CloseSelf, so the stamped copy goes after five seconds
		// and the memorial closes.
		UIMainMenu_JinLuanDian jld = (UIMainMenu_JinLuanDian)ui.m_Panels[3];
		zouzhangManage zouzhang = (zouzhangManage)jld.m_panels[1];
		Wire(zouzhang.btn_zz, zouzhang.gameObject, "Piyue");
		UnityEngine.Object.Destroy(zouzhang.yuxi);
		GameObject prefabs = new GameObject("prefabs");
		prefabs.SetActive(false);
		zouzhang.yuxi = Child(prefabs, "yuxi");
		zouzhang.yuxi.AddComponent<CloseSelf>();
		// Task rows (day, minister and consort lists) claim or go; the main line has the same two buttons.
		UIJLD_RenWu tasks = (UIJLD_RenWu)jld.m_panels[2];
		GameObject[] taskRows = { ((UIJLD_RW_Day)tasks.m_Panels[0]).m_template, ((UIJLD_RW_MingChen)tasks.m_Panels[1]).m_template, ((UIJLD_RW_FeiZi)tasks.m_Panels[2]).m_template };
		foreach (GameObject taskRow in taskRows)
		{
			UiSlotRenWu task = taskRow.GetComponent<UiSlotRenWu>();
			Wire(task.btn_lingqu, taskRow, "AskGetTaskAward");
			Wire(task.btn_qw, taskRow, "AskQianWang");
		}
		UIJLD_RW_ZhuXian mainLine = (UIJLD_RW_ZhuXian)tasks.m_Panels[3];
		Wire(mainLine.btn_lq, mainLine.gameObject, "AskGetAward");
		Wire(mainLine.btn_qw, mainLine.gameObject, "AskQianWang");
		// The activity-point pack's claim button and its two items (named by item id when shown); a limited pack
		// row's claim button and item icons.
		UIJLD_LiBao activityPack = (UIJLD_LiBao)jld.m_panels[3];
		Wire(activityPack.btn, activityPack.gameObject, "AskGetLibao");
		Wire(activityPack.item1, activityPack.gameObject, "ShowDetail");
		Wire(activityPack.item2, activityPack.gameObject, "ShowDetail");
		UiSlotXianShiLBItem limitedPack = jld.m_template.GetComponent<UiSlotXianShiLBItem>();
		Wire(limitedPack.btn_lq, limitedPack.gameObject, "AskGet");
		foreach (UISprite gem in limitedPack.mIcon) Wire(gem.gameObject, limitedPack.gameObject, "ShowDetail");
		// The alliance join panel's inputs: each label sits under its UIInput, where the code reads the value.
		UILM_JiaRuPanel join = (UILM_JiaRuPanel)((UIMainMenu_LianMeng)ui.m_Panels[14]).m_Panels[0];
		Input(join.chaxunPanel, "input_lmid", join.select_lmID);
		Input(join.createPanel, "input_lmname", join.cre_lm_name);
		Input(join.createPanel, "input_xuanyan", join.cre_lm_xuanyan);
		// Alliance buttons whose parent's name is the number the code sends: the three construction tiers, the
		// donate button in each miracle row (named by building id) and the donation kinds in its dialog.
		UILM_DetailPanel lmDetail = (UILM_DetailPanel)((UIMainMenu_LianMeng)ui.m_Panels[14]).m_Panels[2];
		UILM_ConstructForDay construct = (UILM_ConstructForDay)lmDetail.m_Panels[4];
		UILM_CreateMiracle miracle = (UILM_CreateMiracle)lmDetail.m_Panels[5];
		for (int i = 1; i <= 3; i++)
		{
			Button(Child(construct.gameObject, "" + i), "btn_jianshe", construct.gameObject, "AskJianShe");
			Button(Child(miracle.m_choosePanel, "" + i), "btn_juanxian", miracle.gameObject, "AskJuanXian");
		}
		Button(miracle.m_template, "btn_qiji", miracle.gameObject, "ShowChoosePanel");
		// An alliance boss row's buttons, a minister row's deploy and recover buttons, and the open dialog's two
		// ways to pay, each under a parent named by the pay type (1 gold, 2 alliance money) that AskOpenFuBen reads.
		UILM_FuBenPanel fuben = (UILM_FuBenPanel)lmDetail.m_Panels[3];
		UiSlotLmfbItem boss = fuben.m_template_mainItem.GetComponent<UiSlotLmfbItem>();
		Wire(boss.btn_open, boss.gameObject, "AskOpen");
		Wire(boss.btn_enter, boss.gameObject, "EnterZhanDouPanel");
		Wire(boss.btn_chakan, boss.gameObject, "EnterZhanSunPanel");
		UiSlotDaChenOfLm pick = fuben.m_template_dc.GetComponent<UiSlotDaChenOfLm>();
		Wire(pick.btn_chuzhan, pick.gameObject, "AskConfirm");
		Wire(pick.btn_huifu, pick.gameObject, "TipRecoverDC");
		for (int i = 1; i <= 2; i++) Button(Child(fuben.OpenPanel, "" + i), "btn_kaiqi", fuben.gameObject, "AskOpenFuBen");
		// A member row's position button, a join request's accept and refuse buttons, an exchange row's button
		// and the premium (minister) row's; a ranking row's join button and its underlined name (the detail).
		UiSlotLmMember member = ((UILM_MemberPanel)lmDetail.m_Panels[0]).m_template.GetComponent<UiSlotLmMember>();
		Wire(member.btn_update, member.gameObject, "AskUpdatePosition");
		GameObject request = ((UILM_ManagerPanel)lmDetail.m_Panels[1]).m_template;
		Button(request, "btn_confirm", request, "ConfirmJoin");
		Button(request, "btn_refuse", request, "RefuseJoin");
		UILM_DuiHuanPanel lmExchange = (UILM_DuiHuanPanel)lmDetail.m_Panels[2];
		UiSlotDuiHuanOfItem lmItem = lmExchange.m_template.GetComponent<UiSlotDuiHuanOfItem>();
		Wire(lmItem.btn_dh, lmItem.gameObject, "AskDuiHuan");
		Button(lmExchange.m_template_h, "btn_duihuan", lmExchange.m_template_h, "AsklmDuiHuan");
		UiSlotlmpd lmRank = ((UILM_Paihangbang)((UIMainMenu_LianMeng)ui.m_Panels[14]).pdPanel).m_template.GetComponent<UiSlotlmpd>();
		Wire(lmRank.btn_enter, lmRank.gameObject, "AskEnter");
		Wire(lmRank.lmName.gameObject, lmRank.gameObject, "AskDetailInfo");
		// A recharge pack's buy button sits in the pack (AskRecharge reads the pack's name); the cost dialog's
		// slots are its buttons.
		GameObject pack = ((UICZ_RechargeList)((UIMainMenu_ChongZhi)ui.m_chongzhiPanel).rechargeListPanel).m_template;
		Button(pack, "btn_recharge", pack, "AskRecharge");
		UiSelectItemPanel select = ui.selectPropPanel.GetComponent<UiSelectItemPanel>();
		foreach (GameObject item in new GameObject[] { select.item_1, select.item_2, select.item_3 })
		{
			Wire(item, item, "AskUse");
		}
		// The harem's building buttons show their icons (AskUnlockInfo tells the buildings apart by them); the
		// JiaoTaiDian main hall's tab shows its own; the hidden selection effect (cloned when shown) carries
		// TagerFpz; a cold palace row and a drafting hall consort row have their buttons.
		UIMainMenu_HouGong hougong = (UIMainMenu_HouGong)ui.m_Panels[2];
		string[] icons = { "icon_2", "icon_11", "icon_5", "icon_17" };
		GameObject[] buildings = { hougong.btn_chuxiugong, hougong.btn_taihedian, hougong.btn_jiaotaidian, hougong.btn_yuhuayuan };
		for (int i = 0; i < buildings.Length; i++)
		{
			buildings[i].GetComponent<UIButton>().normalSprite = icons[i];
			Wire(buildings[i], hougong.gameObject, "AskUnlockInfo");
		}
		((UIHG_JiaoTaiDianPanel)hougong.m_Panels[4]).m_btns[0].GetComponent<UIButton>().normalSprite = "btn_zhengdian_1";
		GameObject effect = ((UISGLY_Feizi)((UIHG_SanGongLiuYuan)hougong.m_Panels[3]).m_Panels[0]).feiziTeXiao;
		effect.AddComponent<TagerFpz>();
		effect.SetActive(false);
		// The consort card's title and portrait buttons, which ShowMsg tells apart by name.
		UIDetail_FeiZi card = (UIDetail_FeiZi)((UIHG_SanGongLiuYuan)hougong.m_Panels[3]).m_Panels[3];
		foreach (string name in new string[] { "btn_queding", "btn_shangchuan", "btn_huifu" }) Button(card.zdyPanel, name, card.gameObject, "ShowMsg");
		GameObject row = ((UIHG_LengGong)hougong.m_Panels[5]).m_template;
		Button(row, "btn_chugong", row, "AskLeaveLG");
		UIHG_ChuXiuGong chuxiugong = (UIHG_ChuXiuGong)hougong.m_Panels[2];
		Button(((UIHG_CXG_FeiziLiebiao)chuxiugong.fzlbPanel).m_template, "btn_sifeng", chuxiugong.gameObject, "AskSiFeng");
		// The garden's labels and consort seats that it finds by name; its seeds show their prices (ShowBox adds
		// them up): silver below id 6, else gold. A harem building row has its upgrade button; a consort info row
		// its view and fold buttons.
		foreach (string name in new string[] { "txt_LV", "txt_jindu", "bg_1", "bg_2", "bg_3", "txt_nenglijiacheng" })
		{
			Engine.Placeholder(name, hougong.m_Panels[7].gameObject);
		}
		foreach (GameObject seed in ((UIHG_YuHuaYuan)hougong.m_Panels[7]).goumaiPanel.GetComponent<UIHG_YHY_GouMai>().m_wuping)
		{
			int id = int.Parse(seed.name);
			seed.transform.Find(id < 6 ? "txt_yinliang" : "txt_yuanbao").GetComponent<UILabel>().text = (id < 6 ? id * 1000 : id * 5).ToString();
		}
		GameObject building = ((UIHG_XiuJianPanel)hougong.m_Panels[8]).m_template;
		Button(building, "btn_up", building, "AskUpLevel");
		UislotFzinfoItem consort = ((UIHG_FeiZiInfoPanel)hougong.m_Panels[9]).m_template.GetComponent<UislotFzinfoItem>();
		Wire(consort.btn_chakan, consort.gameObject, "ActiveDetail");
		Wire(consort.btn_shouqi, consort.gameObject, "Shouqi");
		// The harem hub's menu: the consort hall, cold palace, buildings, consort list and strength ranking,
		// the national power and recharge buttons.
		GameObject hubMenu = hougong.m_Panels[1].gameObject;
		string[] hubButtons = { "btn_sangongliuyuan", "ActiveSanGongLiuYuanPanel", "btn_lenggong", "ActiveLengGong", "btn_xiujian", "ActiveXiuJianPanel", "btn_feiziinfo", "ActiveFeiZiInfoPanel", "btn_shili", "ActiveShiLiInfo" };
		for (int i = 0; i < hubButtons.Length; i += 2) Button(hubMenu, hubButtons[i], hougong.gameObject, hubButtons[i + 1]);
		Button(hubMenu, "btn_guoli", hubMenu, "ShowNPPanel");
		Button(hubMenu, "btn_chongzhi", hubMenu, "ShowCZPanel");
		// The drafting hall's tabs (training asks the maids first) and seat expansion; the draft, the lock, the
		// candidates (MyChoose reads their sprites) and the refusal; a maid row's give and speed-up buttons.
		Wire(chuxiugong.m_Buttons[0], chuxiugong.gameObject, "ActiveXuanXiuPanel");
		Wire(chuxiugong.m_Buttons[1], chuxiugong.gameObject, "AskMaidInfo");
		Button(chuxiugong.peiyangPanel.gameObject, "btn_kuojian", chuxiugong.gameObject, "ShowBox");
		UIHG_CXG_XuanXiu xuanxiu = (UIHG_CXG_XuanXiu)chuxiugong.xuanxiuPanel;
		Button(xuanxiu.xxmainPanel, "btn_xuanxiu", xuanxiu.gameObject, "AskXuanxiu");
		Wire(xuanxiu.bgSuo, xuanxiu.gameObject, "AskUnlock");
		foreach (GameObject candidate in new GameObject[] { xuanxiu.gn1, xuanxiu.gn2, xuanxiu.gn3 }) Wire(candidate, xuanxiu.gameObject, "MyChoose");
		Button(xuanxiu.resultPanel, "btn_refuse", xuanxiu.gameObject, "AskRefuseChoose");
		UiSlotMaid maid = ((UIHG_CXG_PeiYang)chuxiugong.peiyangPanel).m_template.GetComponent<UiSlotMaid>();
		Wire(maid.btn_sifeng, chuxiugong.gameObject, "ActiveFeiZiLieBiao");
		Wire(maid.btn_jiasu, maid.gameObject, "AskAccelete");
		// The consort hall's tabs, tablet flips and the birth notice's way to the study hall; a consort row and
		// a rank's portraits open their cards (by name); an official seat's speed-up (the seats named apart,
		// liguan1..5) and the seat purchase.
		UIHG_SanGongLiuYuan sgly = (UIHG_SanGongLiuYuan)hougong.m_Panels[3];
		string[] sglyTabs = { "ShowFeiziPanel", "ShowFeiweiPanel", "AskLiGuanInfo" };
		for (int i = 0; i < sglyTabs.Length; i++) Wire(sgly.m_Buttons[i], sgly.gameObject, sglyTabs[i]);
		UISGLY_Feizi feiziList = (UISGLY_Feizi)sgly.m_Panels[0];
		Wire(feiziList.m_template, sgly.gameObject, "ShowFeiziInfoPanel");
		Button(feiziList.gameObject, "btn_fanpaizi", feiziList.gameObject, "AskFanPaiZi");
		Button(feiziList.gameObject, "btn_kuaisu", feiziList.gameObject, "AskQuickFanPaiZi");
		Button(feiziList.bornPanel, "btn_ssf", sgly.gameObject, "ToSSF");
		UiSlotFeiWei rank = ((UISGLY_FeiWeiPanel)sgly.m_Panels[1]).m_template.GetComponent<UiSlotFeiWei>();
		foreach (UISprite seat in new UISprite[] { rank.m_template_1, rank.m_template_2, rank.m_template_3 }) Wire(seat.gameObject, sgly.gameObject, "ShowFeiWeiDetailPanel");
		UISGLY_LiGongPanel ligong = (UISGLY_LiGongPanel)sgly.m_Panels[2];
		Button(ligong.gameObject, "btn_add", ligong.gameObject, "AskAddLiGuan");
		for (int i = 0; i < ligong.m_liguanItem.Count; i++)
		{
			GameObject seat = ligong.m_liguanItem[i];
			seat.name = "liguan" + (i + 1);
			Wire(seat.GetComponent<UiSlotLiGuan>().btn_jiasu, seat, "AskAccelete");
		}
		// The consort card: editing (the agreement's consent opens it), the portraits that take a photo, the
		// restore and upload confirmations, NaSha and gifts; a gift row's button; the rank card's promotion
		// and study.
		Button(card.gameObject, "btn_zidingyi", card.gameObject, "ActiveXieYiPanel");
		Button(card.xyPanel, "btn_tongyi", card.gameObject, "ActiveZhiDingYiPanel");
		foreach (UISprite icon in new UISprite[] { card.zdy_icon_1, card.zdy_icon_2 }) Wire(icon.gameObject, card.gameObject, "ShowMsgPhoto");
		Button(card.msg_huifu, "btn_sure", card.gameObject, "AskHuiFuHead");
		Button(card.msg_shangchuang, "btn_sure", card.gameObject, "AskUpdateHead");
		Button(card.gameObject, "btn_nasha", card.gameObject, "ActiveNaShaPanel");
		Button(card.gameObject, "btn_shangci", card.gameObject, "ActiveShangCiPanel");
		Button(card.m_panel[0].gameObject, "btn_one", card.m_panel[0].gameObject, "AskNaShaForOne");
		Button(card.m_panel[0].gameObject, "btn_ten", card.m_panel[0].gameObject, "AskNaShaForTen");
		GameObject present = ((UIShangCiPanel)card.m_panel[1]).m_template;
		Button(present, "btn_sc", present, "AskSC");
		UIDetail_FeiWei rankCard = (UIDetail_FeiWei)sgly.m_Panels[4];
		Wire(rankCard.btn_jf, rankCard.gameObject, "AskUpStatus");
		Button(rankCard.gameObject, "btn_xili", rankCard.gameObject, "AskStudy");
		// JiaoTaiDian's halls (selectButton tells them apart by sprite), the appointment and review buttons, the
		// rivalry's choices, the expansion's confirmation and the review's claim.
		UIHG_JiaoTaiDianPanel jtd = (UIHG_JiaoTaiDianPanel)hougong.m_Panels[4];
		foreach (GameObject hall in jtd.m_btns) Wire(hall, jtd.gameObject, "selectButton");
		UIHG_JTD_WeiRenPanel weiren = (UIHG_JTD_WeiRenPanel)jtd.m_Panels[1];
		Wire(weiren.btn_wenren, jtd.gameObject, "AskWeiRen");
		Wire(weiren.btn_chayue, jtd.gameObject, "ActiveChaYuePanel");
		Wire(jtd.t_choose_a.gameObject, jtd.gameObject, "ChooseA");
		Wire(jtd.t_choose_b.gameObject, jtd.gameObject, "ChooseB");
		Wire(jtd.r_choose_a.gameObject, jtd.gameObject, "ChooseA");
		Wire(jtd.r_choose_b.gameObject, jtd.gameObject, "ChooseB");
		Wire(jtd.r_choose_c.gameObject, jtd.gameObject, "ChooseC");
		Button(jtd.kuojianPanel, "btn_sure", jtd.gameObject, "AskKuoJian");
		Button(jtd.chayuePanel.gameObject, "btn_lingqu", jtd.chayuePanel.gameObject, "AskFeiZiGainReward");
		// The cold palace's add and expansion buttons with their confirmations; a consort row of the add list
		// (named by her id) picks her.
		UIHG_LengGong lenggong = (UIHG_LengGong)hougong.m_Panels[5];
		Button(lenggong.gameObject, "btn_add", lenggong.gameObject, "ActiveAddPanel");
		Button(lenggong.gameObject, "btn_kuojian", lenggong.gameObject, "ActiveKuojianPanel");
		Button(lenggong.kuojianPanel, "btn_sure", lenggong.gameObject, "AskKuojian");
		UIHG_LG_AddPanel lgAdd = (UIHG_LG_AddPanel)lenggong.addPanel;
		Wire(lgAdd.m_template, lgAdd.gameObject, "ShowMsgPanel");
		Button(lgAdd.msgPanel, "btn_sure", lgAdd.gameObject, "AskAddLengGong");
		// TaiHeDian's tabs. Attending: the look-up by number, the invitation's random attend and its confirmation,
		// going to the banquet found, attending it for gold or silver, the three gifts (AddChooseItem reads the
		// item id from the name) and the claim. Hosting: the two kinds (ShowConditionPanel reads btn_yanhui1 as
		// kind 1), the host button, the three consorts (ShowTipPanel reads her id from the name) and the gift's
		// two buttons.
		UIHG_TaiHeDian thd = (UIHG_TaiHeDian)hougong.m_Panels[6];
		string[] thdTabs = { "ActiveYanHuiPanel", "AskBnagdanInfo", "ActiveDuiHuanPanel" };
		for (int i = 0; i < thdTabs.Length; i++) Wire(thd.m_btns[i], thd.gameObject, thdTabs[i]);
		UIHG_THD_YanHui yanhui = (UIHG_THD_YanHui)thd.m_Panels[0];
		Button(yanhui.gameObject, "btn_qianwang", yanhui.gameObject, "ActiveQianWang");
		Button(yanhui.gameObject, "btn_myyanhui", yanhui.gameObject, "ActiveMyYanHui");
		UIHG_THD_YH_FuYan attend = (UIHG_THD_YH_FuYan)yanhui.qwfyPanel;
		Button(attend.xuanzePanel, "btn_chaxun", attend.gameObject, "AskPlayerYanHuiInfo");
		Button(attend.xuanzePanel, "btn_suiji", attend.gameObject, "ShowBox");
		Button(attend.box, "btn_sure", attend.gameObject, "AskUseItemFuYan");
		Wire(attend.btn_qw, attend.gameObject, "AskQianWangChaKan");
		Wire(attend.btn_fy, attend.gameObject, "ChooseFuYan");
		Button(attend.choosePanel, "btn_yuanbao", attend.gameObject, "AskGoldFuYan");
		Button(attend.choosePanel, "btn_yinliang", attend.gameObject, "AskMoneyFuYan");
		foreach (GameObject item in attend.m_item) Wire(item, attend.gameObject, "AddChooseItem");
		Button(attend.fyPanel, "btn_lingqu", attend.gameObject, "AskLingQu");
		UIHG_THD_YH_MyYanHui host = (UIHG_THD_YH_MyYanHui)yanhui.mdyhPanel;
		Button(host.choosePanel, "btn_yanhui1", host.gameObject, "ShowConditionPanel");
		Button(host.choosePanel, "btn_yanhui2", host.gameObject, "ShowConditionPanel");
		Button(host.conditionPanel, "btn_juban", host.gameObject, "ShowSelectFeizi");
		foreach (GameObject feizi in new GameObject[] { host.feizi1, host.feizi2, host.feizi3 }) Wire(feizi, host.gameObject, "ShowTipPanel");
		Wire(host.btn_lab1.gameObject, host.gameObject, "AskGetProp");
		Wire(host.btn_lab2.gameObject, host.gameObject, "AskGetProp");
		// The exchange's paid refresh and an exchange row's button.
		UIHG_THD_DuiHuan duihuan = (UIHG_THD_DuiHuan)thd.m_Panels[2];
		Wire(duihuan.btn_sx, duihuan.gameObject, "ShowShuaXinTip");
		UiSlotDuiHuan dhRow = duihuan.m_template.GetComponent<UiSlotDuiHuan>();
		Wire(dhRow.btn_dh, dhRow.gameObject, "AskDuihuan");
		// The garden: the seed shop, the expansion lock, drawing and confirming consorts; in the shop the seeds
		// (ChooseZhongZi reads the id from the name), the storage slots that discard, the buy button and its
		// confirmation.
		UIHG_YuHuaYuan garden = (UIHG_YuHuaYuan)hougong.m_Panels[7];
		Button(garden.gameObject, "btn_zhongzi", garden.gameObject, "ActiveBuyPanel");
		Wire(garden.bgSuo, garden.gameObject, "AskUnlock");
		Wire(garden.btn_sx, garden.gameObject, "AskUpdateFeiZi");
		Wire(garden.btn_sure, garden.gameObject, "AskConfirmFeizi");
		UIHG_YHY_GouMai seeds = garden.goumaiPanel.GetComponent<UIHG_YHY_GouMai>();
		foreach (GameObject seed in seeds.m_wuping) Wire(seed, seeds.gameObject, "ChooseZhongZi");
		foreach (GameObject slot in new GameObject[] { seeds.kucun1, seeds.kucun2, seeds.kucun3 }) Wire(slot, seeds.gameObject, "DiscardZhongZi");
		Button(seeds.gameObject, "btn_goumai", seeds.gameObject, "ShowBox");
		Button(seeds.box, "btn_sure", seeds.gameObject, "AskBuy");
		// Culture and treasure-house rows carry their buttons; a treasure opens its detail. A treasure panel's
		// second bonus label is its total label jc1 (the treasure tab adds both labels up as numbers). The four
		// treasure panels are named apart (zhenbao1..4).
		UiSlotCulture culture = ((UIMainMenu_CultureMonument)ui.m_Panels[7]).m_template.GetComponent<UiSlotCulture>();
		Wire(culture.btn_sj, culture.gameObject, "OnclickUp");
		UIMainMenu_ZhenBaoGe zbg = (UIMainMenu_ZhenBaoGe)ui.m_Panels[8];
		int zhenbao = 0;
		foreach (GameObject zbPanel in ((UIZBG_ZhenBao)zbg.m_Panels[0]).m_zhenbaoPanels)
		{
			zbPanel.name = "zhenbao" + ++zhenbao;
			zbPanel.SetActive(true);
			UiSlotZhenBao treasure = zbPanel.GetComponent<UiSlotZhenBao>();
			UnityEngine.Object.Destroy(treasure.jiacheng2.gameObject);
			treasure.jiacheng2 = treasure.jc1;
			foreach (GameObject zbBtn in treasure.m_btnZhenbao) Wire(zbBtn, zbg.gameObject, "ShowZhenBaoDetailPanel");
		}
		UiSlotItem itemRow = ((UIZBG_Item)zbg.m_Panels[1]).m_template.GetComponent<UiSlotItem>();
		Wire(itemRow.m_btu_use, itemRow.gameObject, "OnclickUse");
		UiSlotSysthesis recipe = ((UIZBG_Synthesis)zbg.m_Panels[2]).m_template.GetComponent<UiSlotSysthesis>();
		Wire(recipe.m_btu_hc, recipe.gameObject, "OnclickSysthesis");
		// The greeting seats are buttons that open the greeting.
		UIMainMenu_WangFuNeiYuan wfny = (UIMainMenu_WangFuNeiYuan)ui.m_Panels[9];
		for (int i = 0; i < wfny.qingAnData.Length; i++)
		{
			wfny.qingAnData[i].name = "seat" + (i + 1);
			Wire(wfny.qingAnData[i], wfny.gameObject, "ActiveDetailPanel");
		}
		// Marriage hall rows carry their buttons: an heir's match button (the row is named by the heir), the
		// stop button, the match and proposal rows' marry and refuse buttons.
		UIMainMenu_LongFengDian lfd = (UIMainMenu_LongFengDian)ui.m_Panels[10];
		UiSlotCouple couple = ((UILFD_WeiHunPanel)lfd.weihunPanel).m_template.GetComponent<UiSlotCouple>();
		Wire(couple.btn_lianyin, lfd.weihunPanel.gameObject, "ShowChoosePanel");
		Wire(couple.btn_zongzhi, couple.gameObject, "ShowEndTip");
		UiSlotXiangQin match = lfd.m_template.GetComponent<UiSlotXiangQin>();
		Wire(match.btn_hq_h, match.gameObject, "AskHeQin");
		Wire(match.btn_hq_s, match.gameObject, "AskHeQin");
		UiSlotTiQinItem proposal = ((UILFD_InfoList)lfd.tqInfoPanel).m_template.GetComponent<UiSlotTiQinItem>();
		Wire(proposal.btn_heqin, proposal.gameObject, "AskHeQin");
		Wire(proposal.btn_refuse, proposal.gameObject, "AskConfuseLianYin");
		// A couple row's portrait opens the heir's card; a married row's partner portrait the partner's.
		Wire(couple.my_icon.gameObject, lfd.gameObject, "ActiveMyDetailInfoPanel");
		UiSlotCouple married = ((UILFD_YiHuanPanel)lfd.yihunPanel).m_template.GetComponent<UiSlotCouple>();
		Wire(married.my_icon.gameObject, lfd.gameObject, "ActiveMyDetailInfoPanel");
		Wire(married.other_icon.gameObject, lfd.gameObject, "ActiveOtherDetailInfoPanel");
		// Each conquest map (country x 10 + city) holds its stage points, named by stage, each a button with a
		// Background that opens the attack.
		UIMainMenu_ZhengFuShiJie zfsj = (UIMainMenu_ZhengFuShiJie)ui.m_Panels[12];
		foreach (GameObject map in ((UIZFSJ_GuanKaPanel)zfsj.levelPanel).m_mapList)
		{
			for (int i = 1; i <= 5; i++)
			{
				GameObject point = Button(map, i.ToString(), zfsj.gameObject, "ActiveAttackPanel");
				point.AddComponent<UIButton>();
				Child(point, "Background").AddComponent<UISprite>();
				point.GetComponent<UIButton>().tweenTarget = point.transform.Find("Background").gameObject;
			}
		}
		// The world map starts hidden (ActiveWorldMap shows it); its close button closes its parent.
		zfsj.sjdtPanel.SetActive(false);
		Button(zfsj.sjdtPanel, "btn_close", zfsj.gameObject, "ClosePanel");
		// The bounty rows are shown as they are, each with its attack button, named apart (tafa1..3).
		UIZFSJ_TaoFaBang taofa = (UIZFSJ_TaoFaBang)zfsj.taofaPanel;
		for (int i = 0; i < taofa.m_tafaItem.Length; i++)
		{
			GameObject target = taofa.m_tafaItem[i];
			target.name = "tafa" + (i + 1);
			target.SetActive(true);
			Button(target, "btn_taofa", taofa.gameObject, "AskTaoFa");
		}
		// The aptitude panel's add buttons, each in the box PeiDian tells the kinds apart by (box1 business .. box4 military).
		UIHLY_DaChenListPanel dcList = (UIHLY_DaChenListPanel)((UIMainMenu_HanLinYuan)ui.m_Panels[5]).m_Panels[0];
		for (int i = 1; i <= 4; i++) Button(Child(dcList.peiDianPanel, "box" + i), "btn_add", dcList.gameObject, "PeiDian");
		// The minister card's melee skill rows are shown in their panel, which starts hidden (ActiveLuanZhanSkillPanel shows it).
		UIDetail_JiangChen dcCard = (UIDetail_JiangChen)ui.m_jiangChenInfoPanel;
		foreach (GameObject skill in dcCard.skillItem) skill.SetActive(true);
		dcCard.lzjPanel.SetActive(false);
		// The card's breakthrough, reset and melee skill buttons; each skill row (named skill1..skill4, business to
		// military) has its level-up and star buttons.
		Wire(dcCard.btn_tp, dcCard.gameObject, "ActiveToPoInfo");
		Wire(dcCard.btn_xd, dcCard.gameObject, "ActiveXiDianPanel");
		Wire(dcCard.btn_lzj, dcCard.gameObject, "ActiveLuanZhanSkillPanel");
		for (int i = 0; i < dcCard.skillItem.Length; i++)
		{
			UiSlotSkillItem skill = dcCard.skillItem[i].GetComponent<UiSlotSkillItem>();
			skill.name = "skill" + (i + 1);
			Wire(skill.btn_upLevel, skill.gameObject, "AskUpLevel");
			Wire(skill.btn_upStar, skill.gameObject, "AskUpStar");
		}
		// A minister row (named by the minister, where AskUpDC reads it) levels up, allocates points, is reborn, and
		// its portrait opens its card; a recruit row's button (read the same way) recruits; a famous general's row
		// opens its card.
		UiSlotDaChen minister = dcList.m_template.GetComponent<UiSlotDaChen>();
		Wire(minister.btn_sj, minister.gameObject, "AskUpDC");
		Wire(minister.btn_peidian, minister.gameObject, "AskPeiDian");
		Wire(minister.btn_chl, minister.gameObject, "AskZhuanSheng");
		Wire(minister.m_head.gameObject, minister.gameObject, "ShowDetailInfo");
		GameObject recruit = ((UIHLY_ZhaoMu)((UIMainMenu_HanLinYuan)ui.m_Panels[5]).m_Panels[1]).m_template;
		Button(recruit, "btn_recruit", recruit, "AskRecruit");
		GameObject general = ((UIMainMenu_LingYanGe)ui.m_Panels[6]).m_template;
		Wire(general, general, "ShowDetailInfo");
		// A prince row (named by the prince) names, speeds up and titles him; his training panel (named by him when
		// shown) holds the letters and arms buttons; his portrait opens his card.
		UISSF_PeiYangPanel princes = (UISSF_PeiYangPanel)((UIMainMenu_ShangShuFang)ui.m_Panels[4]).m_Panels[0];
		UiSlotHuangzi prince = princes.m_template.GetComponent<UiSlotHuangzi>();
		Wire(prince.btn_quMing, prince.gameObject, "AskQuMing");
		Wire(prince.btn_jiasu, prince.gameObject, "ShowAcc");
		Wire(prince.btn_fengjue, prince.gameObject, "AskFengJue");
		Button(prince.peiyangPanel, "btn_wen", prince.gameObject, "onClickWen");
		Button(prince.peiyangPanel, "btn_wu", prince.gameObject, "onClickWu");
		Wire(prince.head.gameObject, princes.gameObject, "ActiveInfoPanel");
		// The leaderboard's worship button and arrows; an achievement row opens its children (the row itself is
		// the button UpdateChildInfo reads) and claims with its own button.
		UINationalPower nationalPower = (UINationalPower)ui.m_guoliPanel;
		UINP_Paihangbang boards = (UINP_Paihangbang)nationalPower.m_panels[1];
		Wire(boards.btn_mb, boards.gameObject, "Askmb");
		Wire(boards.arr_r, boards.gameObject, "ToRight");
		Wire(boards.arr_l, boards.gameObject, "ToLeft");
		UINP_Achievement achievements = (UINP_Achievement)nationalPower.m_panels[2];
		Wire(achievements.m_template, achievements.gameObject, "UpdateChildInfo");
		Wire(achievements.m_template.GetComponent<UiSlotAchievement>().btn_get, achievements.m_template, "AskGetAward");
		// An event shop row has its exchange button.
		GameObject exchange = ((UIMainMenu_JiangShiFuBen)ui.m_Panels[17]).m_templateDuiHuan;
		Button(exchange, "btn_duihuan", exchange, "AskDuiHuan");
		// The event's two battles, each button under the parent ShowZhanDouPanel tells them apart by (yaomo2_1 the
		// boss); a minister row's deploy and recover buttons.
		UIMainMenu_JiangShiFuBen jsfb = (UIMainMenu_JiangShiFuBen)ui.m_Panels[17];
		foreach (string battle in new string[] { "yaomo1_1", "yaomo2_1" }) Button(Child(jsfb.fb_MainPanel, battle), "btn_zhandou", jsfb.gameObject, "ShowZhanDouPanel");
		UiSlotFBDachen fbDc = jsfb.m_template.GetComponent<UiSlotFBDachen>();
		Wire(fbDc.btn_kz, fbDc.gameObject, "AskConfirm");
		Wire(fbDc.btn_fh, fbDc.gameObject, "TipRecoverDC");
		// Drill ground: the opponent's minister heads (named by id) start a duel, the win-streak cards draw; a
		// notice or rival row's challenge button, a temporary attribute row's buy button, a promotion row's button.
		UIMainMenu_JiaoChang jc = (UIMainMenu_JiaoChang)ui.m_Panels[15];
		foreach (UISprite head in jc.dc_info) Wire(head.gameObject, jc.gameObject, "AskDuiZhan");
		foreach (GameObject draw in jc.m_aItem) Wire(draw, jc.gameObject, "AskChouJiang");
		Button(jc.m_ggTemplate, "tiaozhan", jc.m_ggTemplate, "ShowTip");
		GameObject rival = ((UIJC_LFXX_ChouRen)jc.chourenPanel).m_template;
		Button(rival, "tiaozhan", rival, "ShowTip");
		Button(jc.m_templateLS, "btn_buy", jc.m_templateLS, "AskBuy");
		UiSlotFengGuan promote = ((UIJC_GZRM_FengGuan)jc.fengguanPanel).m_template.GetComponent<UiSlotFengGuan>();
		Wire(promote.btn_fj, promote.gameObject, "AskFengGuang");
		// YangXinDian: the debate's win-streak cards, the three envoy seats (each opens its list) and a minister
		// row's appoint and dismiss buttons.
		UIMainMenu_YangXinDian yxd = (UIMainMenu_YangXinDian)ui.m_Panels[16];
		UIYXD_LunZhanPanel lunzhan = (UIYXD_LunZhanPanel)yxd.m_Panels[0];
		foreach (GameObject draw in lunzhan.m_aItem) Wire(draw, lunzhan.gameObject, "AskChouJiang");
		UIYXD_RenMianPanel renmian = (UIYXD_RenMianPanel)yxd.m_Panels[2];
		foreach (GameObject seat in renmian.shijie) Wire(seat, renmian.gameObject, "ActiveMingChengLieBiao");
		UiSlotMingChen envoy = ((UIYXD_RM_MingChen)renmian.mcPanel).m_template.GetComponent<UiSlotMingChen>();
		Wire(envoy.btn_rm, envoy.gameObject, "AskChuRen");
		Wire(envoy.btn_bm, envoy.gameObject, "AskBaMian");
	}

	// The login panel's inputs (a UILabel under a UIInput), the sex buttons, the server list and the buttons
	// the scene wires to loginManage/serverlistManage.
	static void BuildLogin(loginManage login)
	{
		GameObject form = login.accountPanel;
		Input(form, "input_account", login.AccountLabel);
		Input(form, "input_password", login.PassWordLabel);
		Child(form, "lbl_zhanghao");
		Child(form, "lbl_mima");
		Button(form, "btn_login", login.gameObject, "AskLogin");

		GameObject create = login.createPlayerInfo;
		Input(create, "input_name", login.NameLabel);
		login.m_choose = new GameObject[] { Button(create, "btn_nan", login.gameObject, "ChooseSex"), Button(create, "btn_nv", login.gameObject, "ChooseSex") };
		foreach (GameObject sex in login.m_choose)
		{
			Child(sex, "Background");
			Child(sex, "Background_1").SetActive(false);
		}
		Button(create, "btn_random", login.gameObject, "AskNameForRandom");
		Button(create, "btn_create", login.gameObject, "AskStartGame");
		Wire(login.btn_start, login.gameObject, "EnterGame");
		Wire(login.btn_select_server, login.gameObject, "ActiveServerListPanel");

		GameObject list = Child(login.gameObject, "serverList");
		list.AddComponent<serverlistManage>();
		foreach (string name in new string[] { "1区", "2区" })
		{
			Child(Button(list, "server_" + name, list, "ChooesServer"), "Label").AddComponent<UILabel>().text = name;
		}
		login.serverName.text = "1区";
	}

	static void Input(GameObject parent, string name, UILabel label)
	{
		GameObject input = Child(parent, name);
		input.AddComponent<UIInput>();
		label.transform.parent = input.transform;
	}

	static GameObject Button(GameObject parent, string name, GameObject target, string function)
	{
		GameObject button = Child(parent, name);
		Wire(button, target, function);
		return button;
	}

	static void Wire(GameObject button, GameObject target, string function)
	{
		UIButtonMessage message = button.AddComponent<UIButtonMessage>();
		message.target = target;
		message.functionName = function;
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	// An inactive panel object of that class (not yet awake, as in a scene), its child panels made inside it.
	static Component Template(GameObject parent, string name, string typeName)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		if (parent != null) go.transform.parent = parent.transform;
		Component c = go.AddComponent(Type(typeName));
		Fill(c);
		return c;
	}

	static void Fill(Component owner)
	{
		if (table == null)
		{
			table = new Dictionary<string, string[]>();
			foreach (string line in Table)
			{
				string[] parts = line.Split(':');
				table[parts[0]] = parts[1].Split(' ', StringSplitOptions.RemoveEmptyEntries);
			}
		}
		string[] fields;
		if (!table.TryGetValue(owner.GetType().Name, out fields)) return;
		foreach (string entry in fields)
		{
			if (entry.StartsWith("+"))
			{
				// "+Class": an engine component the scene puts on the owner itself (e.g. the AudioSource it plays).
				owner.gameObject.AddComponent(typeof(GameObject).Assembly.GetType("UnityEngine." + entry.Substring(1)));
				continue;
			}
			string[] pair = entry.Split('=');
			FieldInfo field = owner.GetType().GetField(pair[0], BindingFlags.Public | BindingFlags.Instance);
			string[] kinds = pair[1].Split(',');
			// A blank placeholder the engine made for the field gives way to the template.
			object old = field.GetValue(owner);
			GameObject placeholder = old is Component ? ((Component)old).gameObject : old as GameObject;
			if (placeholder != null)
			{
				placeholder.SetActive(false);
				UnityEngine.Object.Destroy(placeholder);
			}
			// An array or a List<T> gets one child per kind.
			Type element = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType.IsGenericType ? field.FieldType.GetGenericArguments()[0] : null;
			if (element != null)
			{
				Array children = Array.CreateInstance(element, kinds.Length);
				for (int i = 0; i < kinds.Length; i++)
				{
					children.SetValue(Part(owner.gameObject, kinds[i].Split('@')[0], kinds[i], element), i);
				}
				field.SetValue(owner, field.FieldType.IsArray ? children : Activator.CreateInstance(field.FieldType, children));
			}
			else
			{
				field.SetValue(owner, Part(owner.gameObject, pair[0], kinds[0], field.FieldType));
			}
		}
	}

	// A child panel of that class; for a kind that names no class, a blank placeholder (a scene object such as a
	// tab button, with the children the code finds) carrying the field's component. "Kind@path" makes it under
	// that child of the owner (e.g. a template inside its grid), a blank one if the owner has none.
	static object Part(GameObject owner, string name, string kind, Type type)
	{
		if (kind.StartsWith("^"))
		{
			// "^Name": the object of that name beside the owner, which the scene links to instead of owning.
			Transform linked = owner.transform.parent.Find(kind.Substring(1));
			return type == typeof(GameObject) ? (object)linked.gameObject : linked.GetComponent(type);
		}
		string[] at = kind.Split('@');
		Transform under = at.Length > 1 ? owner.transform.Find(at[1]) : owner.transform;
		GameObject parent = under != null ? under.gameObject : Engine.Placeholder(at[1], owner);
		if (Game.GetType(at[0]) == null)
		{
			GameObject slot = Engine.Placeholder(name, parent);
			return type == typeof(GameObject) ? (object)slot : slot.GetComponent(type);
		}
		Component child = Template(parent, name, at[0]);
		return type == typeof(GameObject) ? (object)child.gameObject : child;
	}

	static Type Type(string name)
	{
		Type t = Game.GetType(name);
		if (t == null) throw new ArgumentException("no class " + name);
		return t;
	}
}
