/*
 * Fills one alliance-boss slot from a comma-separated server record and runs its countdown.
 * SetInfo parses the record and unlocks the boss when the alliance level plus one (capped at 6)
 * reaches the boss id. It then chooses which buttons to show and sizes the blood bar. When the
 * player's own boss is still alive, GetDelt sets delt and isStart, and Update counts delt down
 * once per second. When delt reaches zero, Update asks the server for fresh boss info. The three
 * button handlers read the id and num stored by SetInfo.
 */
using UnityEngine;

public class UiSlotLmfbItem : MonoBehaviour {
	public UISprite bossIcon;
	public UISprite lv;
	public UILabel lmexp;
	public UILabel lmGx;
	public UILabel jindu;
	public UILabel lab_time;
	public GameObject bloods;
	
	public GameObject btn_chakan;
	public GameObject btn_open;
	public GameObject btn_enter;
	public GameObject tip;
	
	
	bool isOpen=false;
	
	private int id;
	private int num;
	private int delt;
	bool isStart=false;
	private float count1 = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Update only runs the countdown after GetDelt has set isStart. Frame time builds up in
		// count1, and each frame removes at most one whole second from delt.
		if (isStart) {
			count1+=Time.deltaTime;
			if(count1>=1f){
				count1-=1f;
				delt-=1;
			}
			
			if(delt<=0){
				count1=0;
				isStart=false;
				
				ToServer.GetInstance().AskFindOpenLmfbInfo();
			}else{
				string time1=string.Empty;
				string time2=string.Empty;
				string time3=string.Empty;
				string time4=string.Empty;
				// Splits delt into hours, minutes and seconds, each with a leading colon. For
				// example, delt 3725 gives hour 1, rHour 125, branch 2 and second 5, which shows
				// as "倒计时 :01:02:05".
				int hour = delt/3600;
				int rHour = delt % 3600;
				int second = rHour % 60;
				int branch = rHour / 60;
				if (hour < 10) {
					time4 = ":0";
				} else {
					time4 = ":";
				}
				
				if (branch < 10) {
					time3 = ":0";
				} else {
					time3 = ":";
				}
				
				if (second < 10) {
					time1 = ":0";
				} else {
					time1 = ":";
				}
				
				time2 = "倒计时 "+time4+hour+time3+branch + time1 + second;
				lab_time.text = time2;
			}
			
			

		}
	}
	
	
	public void SetInfo(string temp){
		// Fields are 0 boss id, 1 remaining blood (num), 2 own-boss flag, 3 master name, 4 killed
		// flag. A field that is not a number makes int.Parse throw.
		string[] strs=temp.Split(',');
		int bossId=int.Parse(strs[0]);
		num=int.Parse(strs[1]);
		int isMy=int.Parse(strs[2]);
		string masterName=strs[3];
		int isOver=int.Parse(strs[4]);
		
		id=bossId;
		lv.spriteName=""+bossId+"r";
		
		// The icon name is bossId*11, so boss 3 uses "33", or "33_1" when it is unlocked.
		int spriteName=bossId*10+bossId;
		// Alliance level 2 gives 3, which unlocks bosses 1 to 3.
		int myLmLevel=UILM_MainPanel.Instance.myLm.level+1;
		if(myLmLevel>6){
			myLmLevel=6;
		}
		if(myLmLevel>=bossId){
			bossIcon.spriteName = spriteName+"_1";
			isOpen=true;
			btn_open.GetComponent<UIButton>().isEnabled=true;
		}else{
			bossIcon.spriteName = spriteName+"";
			isOpen=false;
			btn_open.GetComponent<UIButton>().isEnabled=false;
		}
		Lmfb lmfb=GameData.GetInstance().GetLmfbData(bossId);
		lmexp.text=""+bossId*100;
		lmGx.text=""+lmfb.awardGx;
		
		
		
		// Hides all buttons and shows the tip before the branches below turn on the right ones.
		btn_enter.SetActive(false);
		btn_chakan.SetActive(false);
		btn_open.SetActive(false);
		tip.SetActive(true);
		if(isMy==1){
			btn_open.SetActive(false);
			tip.SetActive(true);
			lab_time.gameObject.SetActive(true);
			
			if(isOver==1){
				lab_time.gameObject.SetActive(false);
				btn_chakan.SetActive(true);
				jindu.text="BOSS已被击杀";
				bloods.GetComponent<UISlider>().foregroundWidget.width= 0;
			}else{
				// Full blood is bloods*L + bloods*(L-1)/2 with integer division. For bloods 1000
				// and L 3, that is 3000 + 1000 = 4000. With num 1000, f is 0.25, the label shows
				// 25% and the bar width is 96 of 385.
				int blood=lmfb.bloods*UILM_MainPanel.Instance.myLm.level + lmfb.bloods*(UILM_MainPanel.Instance.myLm.level-1)/2;
				float f=(float)num/blood;
				print("   "+f+"    "+num+"   "+blood);
				// Truncates to one decimal place: f 0.12345 gives ii 123 and 12.3%.
				int ii=(int)(f*1000);
				float percent=ii/10f;
				
				jindu.text=""+percent+"%";
				btn_enter.SetActive(true);
				
				int jindu2=  (int)(f* 385);
				bloods.GetComponent<UISlider>().foregroundWidget.width= jindu2;
				delt = GetDelt();
				
				// A result of -1 means it is already 23:30 or later, so no countdown starts and
				// the server is asked at once.
				if(delt==-1){
					ToServer.GetInstance().AskFindOpenLmfbInfo();
				}
			}
		}else{
			lab_time.gameObject.SetActive(false);
			btn_open.SetActive(true);
			
			jindu.text="预计血量："+(lmfb.bloods*UILM_MainPanel.Instance.myLm.level + lmfb.bloods*(UILM_MainPanel.Instance.myLm.level-1)/2);
			bloods.GetComponent<UISlider>().foregroundWidget.width= 385;
		}
		
		
	}
	
	/// <summary>
	/// Returns ((23*60+30) - current minute of day)*60 + (60 - seconds) and sets isStart as a side
	/// effect. At 22:00:00 this is 90*60 + 60 = 5460.
	/// </summary>
	int GetDelt(){
		int curH = System.DateTime.Now.Hour;
		int curM = System.DateTime.Now.Minute;
		int curS = System.DateTime.Now.Second;
		int dtM = curH*60+curM;
		if(dtM<23*60+30){
			int dt =((23*60+30) - dtM)*60+(60-curS);
			isStart=true;
			return dt;
		}
		return -1;
	}
	
	public void EnterZhanDouPanel(){
		
		// Entry is refused from 23:00 through 02:59 local time.
		int h=System.DateTime.Now.Hour;
		if(h>=23 || h<=2){
			UIManager.Instance.ActiveMsgBox();
			FindObjectOfType<UIMsgTipBox>().SetInfo("休眠中，无法进入");
		}else{
			UILM_FuBenPanel.Instance.bossId=id;
			UILM_FuBenPanel.Instance.bossBlood=num;
			ToServer.GetInstance().AskLmfbDcInfo(UILM_FuBenPanel.Instance.bossId);
			UILM_FuBenPanel.Instance.ActiveZhanDouPanel();
			ToServer.GetInstance().AskDaChenData();
		}
		
		
	}
	
	public void EnterZhanSunPanel(){
		UILM_FuBenPanel.Instance.infoTargetId=id;
		print("eee    "+UILM_FuBenPanel.Instance.infoTargetId);
		UILM_FuBenPanel.Instance.ActiveZhanSunPanel();
	}
	
	public void AskOpen(){
		// isOpen holds the unlock result from the last SetInfo call.
		if(isOpen){
			UILM_FuBenPanel.Instance.targetId=id;
			UILM_FuBenPanel.Instance.ActiveOpenPanel();
		}else{
			UIManager.Instance.ActiveMsgBox();
			FindObjectOfType<UIMsgTipBox>().SetInfo("联盟等级不够，无法开启");
		}
		
	}
}
