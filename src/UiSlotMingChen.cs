/*
 * Shows one minister for one of four aptitude kinds: 1 business, 2 agriculture, 3 politics, 4
 * military. type chooses the aptitude, growth points and tb field that are shown, and it is kept
 * in spectype for AskChuRen. Name and head come from GameData. The appoint or dismiss button shows
 * depending on whether the minister is already in the RenMian panel list.
 */
using UnityEngine;

public class UiSlotMingChen : MonoBehaviour {
		
	public UISprite mc_head;
	
	public UILabel mc_name;
	public UILabel mc_level;
	public UILabel mc_zizhi_type;
	public UILabel mc_zizhi;
	public UILabel mc_czd_type;
	public UILabel mc_czd;
	public UILabel mc_ls_num;
	public UILabel mc_cur_num;
	
	public GameObject bg_curWinInfo;
	public GameObject bg_totalWinInfo;
	
	public GameObject btn_rm;
	public GameObject btn_bm;
	
	private int dachenID;
	int spectype;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetInfo(int type, DaChenInfo mChenzi){
		dachenID=mChenzi.dachenid;
		spectype =type;
		
		int czdBase=0;
		if(type==1){
			// The tb fields are comma-separated, and the first entry sets the growth cap 80 +
			// 80*tbTemp. For tbTemp 2 the cap is 240, so the label shows something like "120/240".
			// A type outside 1 to 4 leaves these labels unchanged.
			string[] str= mChenzi.tb_bus.Split(',');
			int tbTemp = int.Parse(str[0]);
			czdBase =80 + 80* tbTemp;
			mc_zizhi_type.text="商业资质:";
			mc_zizhi.text=""+mChenzi.zizhi_business;
			mc_czd_type.text="商业成长点:";
			mc_czd.text=""+mChenzi.czd_bus+"/"+czdBase;
		}else if(type==2){
			string[] str= mChenzi.tb_agr.Split(',');
			int tbTemp = int.Parse(str[0]);
			czdBase = 80 + 80* tbTemp;
			mc_zizhi_type.text="农业资质:";
			mc_zizhi.text=""+mChenzi.zizhi_agriculture;
			mc_czd_type.text="农业成长点:";
			mc_czd.text=""+mChenzi.czd_agr+"/"+czdBase;
		}else if(type==3){
			string[] str= mChenzi.tb_pol.Split(',');
			int tbTemp = int.Parse(str[0]);
			czdBase =80 + 80* tbTemp;
			mc_zizhi_type.text="政治资质:";
			mc_zizhi.text=""+mChenzi.zizhi_politics;
			mc_czd_type.text="政治成长点:";
			mc_czd.text=""+mChenzi.czd_pol+"/"+czdBase;
			
		}else if(type==4){
			string[] str= mChenzi.tb_mol.Split(',');
			int tbTemp = int.Parse(str[0]);
			czdBase = 80 + 80* tbTemp;
			mc_zizhi_type.text="军事资质:";
			mc_zizhi.text=""+mChenzi.zizhi_molitary;
			mc_czd_type.text="军事成长点:";
			mc_czd.text=""+mChenzi.czd_mol+"/"+czdBase;
		}
		
		mc_cur_num.text=""+mChenzi.yxd_curWinCount;
		mc_ls_num.text=""+mChenzi.yxd_totalWinCount;
		mc_level.text=""+mChenzi.level;
		
		DaChen daChen=GameData.GetInstance().GetDaChenInfo(false,mChenzi.dachenid);
		mc_name.text=daChen.name;
		mc_head.spriteName=""+daChen.headId;
		
		// Shows the appoint button by default and swaps to dismiss when the minister is found in
		// the list.
		btn_bm.SetActive(false);
		btn_rm.SetActive(true);
		if(IsHave(mChenzi.dachenid,type)){
			btn_rm.SetActive(false);
			btn_bm.SetActive(true);
		}
	}
	
	
	/// <summary>
	/// Scans the panel's list linearly and matches on dcID only.
	/// </summary>
	bool IsHave(int id, int type){
		for(int i=0;i<UIYXD_RenMianPanel.Instance.m_List.Count;i++){
			if(id==UIYXD_RenMianPanel.Instance.m_List[i].dcID){
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// spectype and dachenID come from the last SetInfo call.
	/// </summary>
	public void AskChuRen(){
		ToServer.GetInstance().AskChangeShiJie(spectype,dachenID);
	}
	
	
	public void AskBaMian(){
		ToServer.GetInstance().AskBaMianShiJie(dachenID);
	}
	
}
