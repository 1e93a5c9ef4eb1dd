/*
 * Shows one temporary-attribute item and sends its purchase. SetInfo builds the effect text from
 * sxType (1 to 3), adds a level prefix to the name and picks the cost icon by consumeType. AskBuy
 * sends the buy request directly, except that a heal item (type 2) bought at full blood first asks
 * for confirmation.
 */
using UnityEngine;

public class UiSlotLsItem : MonoBehaviour {
	public UILabel m_name;
	public UILabel l_xiaoguo;
	public UILabel l_consume;
	public UISprite m_icon;
	
	public UIAtlas hz;
	public UIAtlas gold;
	public UISprite bg;
	private int id;
	private int type;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetInfo(LSSX mLs){
		id=mLs.id;
		string str1=string.Empty;
		string str2=string.Empty;
		type=mLs.sxType;
		// Any other sxType leaves both strings empty. str2 is used first for the effect text and
		// then reused for the level word.
		if(mLs.sxType==1){
			str2="临时增加论战攻击力";
			str1="攻击加成";
		}else if(mLs.sxType==2){
			str2="回复最大血量值";
			str1="血量回复";
		}else if(mLs.sxType==3){
			str2="临时增加论战暴击伤害";
			str1="技能加成";
		}
		
		l_xiaoguo.text=str2+"+"+mLs.sxValue+"%";
		if(mLs.level==1){
			str2="低级";
		}else if(mLs.level==2){
			str2="中级";
		}else if(mLs.level==3){
			str2="高级";
		}
		
		m_name.text=str2+str1;
		// consumeType 1 uses the hz atlas, and every other value uses the gold atlas.
		if(mLs.consumeType==1){
			bg.atlas=hz;
			bg.spriteName="bluecircle";
		}else{
			bg.atlas=gold;
			bg.spriteName="yuanbanIcon";
		}
		l_consume.text=""+mLs.consumeValue;
	}
	
	public void AskBuy(){
		if(type == 2){
			// At full blood the message box gets ConfirmBuy as its callback, so the request goes
			// out only after confirmation.
			if(UIMainMenu_JiaoChang.Instance.m_curBloods==UIMainMenu_JiaoChang.Instance.curMyDcBlood){
				UIManager.Instance.ActiveMsgBox();
				FindObjectOfType<UIMsgTipBox>().SetDriectInfo("当前为满血状态，确定是否购买？",this.ConfirmBuy);
			}else{
				ToServer.GetInstance().AskBuyLinShiShuXin(UIMainMenu_JiaoChang.Instance.m_chenziId, id);
			}
			
		}else{
			ToServer.GetInstance().AskBuyLinShiShuXin(UIMainMenu_JiaoChang.Instance.m_chenziId, id);
		}
		
	}
	
	public void ConfirmBuy(GameObject btn){
		// Destroys the first UIMsgTipBox found in the scene before sending the same request as
		// AskBuy.
		Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
		ToServer.GetInstance().AskBuyLinShiShuXin(UIMainMenu_JiaoChang.Instance.m_chenziId, id);
	}
}
