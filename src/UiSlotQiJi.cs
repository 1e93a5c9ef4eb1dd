/*
 * Shows a wonder building's level, effect and progress. The effect is value*100*level for this
 * level and level+1 for the next. Progress is jd over a level's need of 1100*(level+1); for
 * example, level 2 needs 3300, so jd 1650 gives 50%. The background sprite is chosen by building
 * name, and other names keep the current one.
 */
using UnityEngine;

public class UiSlotQiJi : MonoBehaviour {
	
	public UILabel m_name;
	public UILabel jindu;
	
	public UILabel curEffect;
	public UILabel nextEffect;
	
	public UISprite bg;
	public GameObject jindutiao;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void SetInfo(int level, int jd, JianZhu mJz){
		m_name.text=mJz.name+"(Lv."+level+")";
		float _temp=0;
		_temp=mJz.value*100*level;
		curEffect.text=mJz.effect+"+"+_temp+"%";
		_temp=mJz.value*100*(level+1);
		nextEffect.text=mJz.effect+"+"+_temp+"%";
		
        int dt1 = 1100 * (level + 1);
        float value1 = (float)jd / (float)dt1;
        jindutiao.GetComponent<UISlider>().value = value1;
        // The slider gets the raw ratio, while the label is cut to two decimals and capped at 100:
        // 0.123456 becomes 12.34.
        value1 = (int)(value1 * 10000);
        value1 = value1 / 100.0f;
        if (value1 > 100)
        {
            value1 = 100;
        }
        jindu.text = "" + value1 + "%";
        jindutiao.GetComponent<UISlider>().foregroundWidget.height = 24;
		
		//以下设置背景图
		if(mJz.name.Equals("兵马俑")){
			bg.spriteName="bg_bingmayong";
		}else if(mJz.name.Equals("长城")){
			bg.spriteName="bg_changcheng";
		}else if(mJz.name.Equals("天坛")){
			bg.spriteName="bg_tiantan";
		}else if(mJz.name.Equals("圆明园")){
			bg.spriteName="bg_yuanmingyuan";
		}else if(mJz.name.Equals("故宫")){
			bg.spriteName="bg_gugong";
		}
	}
	
	
}
