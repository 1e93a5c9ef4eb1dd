// The start: builds the project's scenes in code, as the Unity player loads them from scene files.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	// Panel templates: "Class: field=Child,Child ..." - each field typed UIGamePanelBase, UIGamePanelBase[] or
	// GameObject gets its concrete child panels, made inside the parent so that a clone carries them (jobs.md).
	static readonly string[] Table = {
		"UIManager: m_chongzhiPanel=UIMainMenu_ChongZhi m_guoliPanel=UINationalPower m_jiangChenInfoPanel=UIDetail_JiangChen m_msgBox=UIMsgTipBox helpPanel=UIHelpPanel shenJiPanel=UITipShenJi itemDetail=UIDetail_ZhenBao selectPropPanel=UiSelectItemPanel",
		"mainManage: main_panel=main_1Manage,main_2Manage,main_3Manage PanelInMain=UIMainMenu_Shenji,UIMainMenu_XianGong,UIMainMenu_Message,UIMainMenu_HuoDong,UIMainMenu_QiFu,UIMainMenu_QianDao,UIMainMenu_Store,UIMainMenu_JiaoLiu,UIMainMenu_SheZhi",
		"UIMainMenu_HouGong: m_Panels=UIHG_Loading,UIHG_MainMenu,UIHG_ChuXiuGong,UIHG_SanGongLiuYuan,UIHG_JiaoTaiDianPanel,UIHG_LengGong,UIHG_TaiHeDian,UIHG_YuHuaYuan,UIHG_XiuJianPanel,UIHG_FeiZiInfoPanel,UIHG_HouGongShiLi",
		"UIHG_ChuXiuGong: xuanxiuPanel=UIHG_CXG_XuanXiu peiyangPanel=UIHG_CXG_PeiYang fzlbPanel=UIHG_CXG_FeiziLiebiao",
		"UIHG_SanGongLiuYuan: m_Panels=UISGLY_Feizi,UISGLY_FeiWeiPanel,UISGLY_LiGongPanel,UIDetail_FeiZi,UIDetail_FeiWei",
		"UIDetail_FeiZi: m_panel=UINaShaPanel,UIShangCiPanel",
		"UIHG_JiaoTaiDianPanel: m_Panels=UIHG_JTD_MainPanel,UIHG_JTD_WeiRenPanel,UIHG_JTD_ZhiXingPanel chayuePanel=UIHG_JTD_ChaYue",
		"UIHG_LengGong: addPanel=UIHG_LG_AddPanel",
		"UIHG_TaiHeDian: m_Panels=UIHG_THD_YanHui,UIHG_THD_BangDan,UIHG_THD_DuiHuan",
		"UIHG_THD_YanHui: qwfyPanel=UIHG_THD_YH_FuYan mdyhPanel=UIHG_THD_YH_MyYanHui",
		"UIHG_YuHuaYuan: goumaiPanel=UIHG_YHY_GouMai",
		"UIHG_YHY_GouMai: finishPanel=UIHG_YHY_FinishPanel",
		"UIMainMenu_JinLuanDian: m_panels=qinzhengManage,zouzhangManage,UIJLD_RenWu,UIJLD_LiBao",
		"qinzhengManage: m_panels=UIJLD_QZ_ZhengShou,UIJLD_QZ_GuoKu,UIJLD_QZ_BangZhu",
		"UIJLD_RenWu: m_Panels=UIJLD_RW_Day,UIJLD_RW_MingChen,UIJLD_RW_FeiZi,UIJLD_RW_ZhuXian",
		"UIMainMenu_ShangShuFang: m_Panels=UISSF_PeiYangPanel,UISSF_JueWeiPanel",
		"UISSF_PeiYangPanel: m_huangziInfoPanel=UIDetail_HuangZi",
		"UIMainMenu_HanLinYuan: m_Panels=UIHLY_DaChenListPanel,UIHLY_ZhaoMu",
		"UIMainMenu_ZhenBaoGe: m_Panels=UIZBG_ZhenBao,UIZBG_Item,UIZBG_Synthesis m_detailPanel=UIDetail_ZhenBao",
		"UIMainMenu_WangFuNeiYuan: qinganPanel=UIDetail_QingAn",
		"UIMainMenu_LongFengDian: weihunPanel=UILFD_WeiHunPanel yihunPanel=UILFD_YiHuanPanel tqInfoPanel=UILFD_InfoList m_huangziInfoPanel=UIDetail_HuangZi",
		"UIMainMenu_ZhengFuShiJie: levelPanel=UIZFSJ_GuanKaPanel attackPanel=UIZFSJ_AttackPanel taofaPanel=UIZFSJ_TaoFaBang zhengzhanPanel=UIZFSJ_ZhengZhanBang",
		"UIMainMenu_LianMeng: m_Panels=UILM_JiaRuPanel,UILM_MainPanel,UILM_DetailPanel pdPanel=UILM_Paihangbang",
		"UILM_DetailPanel: m_Panels=UILM_MemberPanel,UILM_ManagerPanel,UILM_DuiHuanPanel,UILM_FuBenPanel,UILM_ConstructForDay,UILM_CreateMiracle detailMorePanel=UILM_MoreDetail",
		"UIMainMenu_JiaoChang: fengguanPanel=UIJC_GZRM_FengGuan guanweiPanel=UIJC_GZRM_GuanWei fangsouInfoPanel=UIJC_LFXX_FangSouInfo chourenPanel=UIJC_LFXX_ChouRen duizhanPanel=UIYXD_LZ_DuiZhan",
		"UIMainMenu_YangXinDian: mainPanel=UIYXD_MainPanel m_Panels=UIYXD_LunZhanPanel,UIYXD_RenMianPanel,UIYXD_InfoPanel,UIYXD_BangDanPanel",
		"UIYXD_LunZhanPanel: zhenrongPanel=UIYXD_LZ_ZhenRong yanqingPanel=UIYXD_LZ_YanQing duizhanPanel=UIYXD_LZ_DuiZhan",
		"UIYXD_RenMianPanel: mcPanel=UIYXD_RM_MingChen",
		"UIMainMenu_ChongZhi: rechargeListPanel=UICZ_RechargeList tequanPanel=UICZ_TeQuan",
		"UINationalPower: m_panels=UINP_NationalPower,UINP_Paihangbang,UINP_Achievement",
		"UIMainMenu_XianGong: detailPanel=UIDetail_ShenXian",
		"UIMainMenu_HuoDong: yhPanel=UIHD_FuYanPanel",
		"UIMainMenu_QianDao: qdPanel=UIQD_QianDao leijiPanel=UIQD_LeiJi awardListPanel=UIQD_AwardPanel",
		"UIMainMenu_Store: m_Panels=UISC_ChongZhiLiBao,UISC_TeMai,UISC_HuoDongLiBao",
		"UIMainMenu_JiaoLiu: pingdaoPanel=UIJL_PingDao lianxiPanel=UIJL_LianXi",
		"UIMainMenu_SheZhi: pingBiPanel=UISZ_PingBiLieBiao",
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
			if (field.FieldType.IsArray)
			{
				Array children = Array.CreateInstance(field.FieldType.GetElementType(), kinds.Length);
				for (int i = 0; i < kinds.Length; i++)
				{
					children.SetValue(Template(owner.gameObject, kinds[i], kinds[i]), i);
				}
				field.SetValue(owner, children);
			}
			else
			{
				Component child = Template(owner.gameObject, pair[0], kinds[0]);
				field.SetValue(owner, field.FieldType == typeof(GameObject) ? (object)child.gameObject : child);
			}
		}
	}

	static Type Type(string name)
	{
		Type t = Game.GetType(name);
		if (t == null) throw new ArgumentException("no class " + name);
		return t;
	}
}
