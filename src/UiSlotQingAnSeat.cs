/*
 * Fills a greeting seat for one child id found in WangFuNeiYuan's list. Relation codes 24 to 27
 * pick the status sprite, and the icon is named sex_headId. If the id is not in the list, only
 * huangziId changes.
 */
using UnityEngine;

public class UiSlotQingAnSeat : MonoBehaviour {
	public UISprite icon;
	public UISprite status;
	
	public UILabel m_name;
	
	[HideInInspector]
	public  int huangziId;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetInfo(int id){
		huangziId=id;
		HuangZi mHuang=null;
		for(int i=0;i<UIMainMenu_WangFuNeiYuan.Instance.m_hzList.Count;i++){
			if(id==UIMainMenu_WangFuNeiYuan.Instance.m_hzList[i].id){
				mHuang=UIMainMenu_WangFuNeiYuan.Instance.m_hzList[i];
				break;
			}
		}
		
		if(mHuang!=null){
			if(mHuang.relation == 24){
				status.spriteName="age";
			}else if(mHuang.relation == 25){
				status.spriteName="gege";
			}else if(mHuang.relation == 27){
				status.spriteName="fujin";
			}else if(mHuang.relation == 26){
				status.spriteName="efu";
			}
			
			m_name.text=mHuang.name;
			icon.spriteName=""+mHuang.sex+"_"+ mHuang.head_id;
		}
	}
}
