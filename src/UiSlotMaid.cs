/*
 * Shows one maid slot and counts down its remaining wait. SetInfo loads the maid data. When time
 * is positive, it shows the accelerate button and starts the countdown. Update then takes one
 * second off each second and asks the server for maid info when the wait ends. UpdateTime fills
 * day, hour, minute and second, which AskAccelete later turns into whole hours.
 */
using UnityEngine;

public class UiSlotMaid : MonoBehaviour {
	
	public UISprite gn_head;
	public UILabel gn_ability;
	
	public  GameObject btn_sifeng;
	public GameObject btn_jiasu;
	public GameObject lab_tip;
	public UILabel lab_time;
	
	bool isShow=false;
	int startTime=0;
	float countDown=0f;
	int second=0;
	int minute=0;
	int hour=0;
	int day=0;
	public int id;
	int type;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(isShow){
			countDown+=Time.deltaTime;
			// The test is strictly greater than one second, so at most one second is removed per
			// frame.
			if(countDown>1){
				countDown-=1;
				startTime-=1;
			}
			
			if(startTime<=0){
				isShow=false;
				
				ToServer.GetInstance().AskMaidInfo(1);
			}else{
				
				UpdateTime();
			}
		}
	}
	
	void UpdateTime(){
		string time1 = string.Empty;
		string time2= string.Empty;
		string time3 = string.Empty;
		string time4 = string.Empty;
		
		// Days are split out only when hour is over 24, so exactly 24 hours shows as 24时. For
		// startTime 90061, hour 25 becomes day 1 and hour 1, and rHour 61 gives minute 1 and
		// second 1.
		hour = startTime/3600;
		if(hour>24){
			day=hour/24;
			hour=hour%24;
		}else{
			day=0;
		}
		
		int rHour = startTime%3600;
		second = rHour % 60;
		minute = rHour / 60;
		
		
		// Hours, minutes and seconds are padded to two digits; days are not.
		if(hour<10){
			time4 ="0";
		}else{
			time4 =string.Empty;
		}
		if (minute< 10) {
			time3 = "0";
		} else {
			time3 = string.Empty;
		}
		
		if (second < 10) {
			time1 = "0";
		} else {
			time1 = string.Empty;
		}
		
		if(day!=0){
			time2 = "( 等待 :"+day+"天"+time4+hour+"时"+time3+minute+"分" + time1 + second+"秒 )";
		}else{
			time2 = "( 等待 "+time4+hour+"时"+time3+minute+"分" + time1 + second+"秒 )";
		}
		
		lab_time.text = time2;
	}
	
	public void SetInfo(int mid,int time){
		MaidInfo mMaid=GameData.GetInstance().GetMaidData(mid);
		type= mMaid.zizhi;
		gn_head.spriteName="xuanxiu"+mMaid.zizhi;
		gn_ability.text=""+mMaid.ability;
		// When time is zero or less, the slot shows the sifeng button and the tip instead, and
		// isShow is not touched here.
		if(time>0){
			btn_jiasu.SetActive(true);
			btn_sifeng.SetActive(false);
			lab_tip.SetActive(false);
			lab_time.gameObject.SetActive(true);
			isShow=true;
			startTime=time;
		}else{
			btn_jiasu.SetActive(false);
			btn_sifeng.SetActive(true);
			
			lab_tip.SetActive(true);
			lab_time.gameObject.SetActive(false);
		}
	}
	
	public void AskAccelete(){
		UIHG_CXG_PeiYang.Instance.targetObj=this.gameObject;
		// Uses the fields from the last UpdateTime call and ignores seconds; any leftover minutes
		// round up one hour. For example, 1 day 2 h 5 min gives 27. Before the first UpdateTime,
		// these fields are still 0.
		int mh=day*24+hour;
		if(minute!=0){
			mh++;
		}
		UIManager.Instance.ActiveSelectPanel(8,mh);
	}
	
}
