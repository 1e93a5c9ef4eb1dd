/*
 * Shows one minister's office slot with a progress bar toward the next office, and opens the
 * appointment panel from its button. SetInfo reads the current office, takes the next office's
 * status as the target, and shows the promote button only once gongxun reaches that target's
 * condition.
 */
using UnityEngine;

public class UiSlotFengGuan : MonoBehaviour
{
    public UISprite dc_head;           //大臣头像
    public UILabel dc_name;            //姓名
    public UILabel dc_guanzhi;        //官职
    public UILabel dc_xiaoguo;         //效果
    public GameObject jindutiao;      //进度条
    public UILabel value;              //进度
    public GameObject btn_fj;         //提升
	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

    /// <summary>
    /// 获取大臣信息
    /// </summary>
    /// <param name="mDachen"></param>

    public void SetInfo(DaChenInfo mDachen)
    {
        
        DaChen info = GameData.GetInstance().GetDaChenInfo(false, mDachen.dachenid);
        dc_head.spriteName = "" + info.headId;
        dc_name.text = info.name;
        Status status_curr = null;
        if (mDachen.guanzhi == 0)
        {
            dc_guanzhi.text = "官职:无";
           dc_xiaoguo.text = "效果:无";
           // With no office, the first target is status 28; otherwise the target is the current
           // office + 1.
           status_curr = GameData.GetInstance().GetDaChenStatus(28);

        }
        else
        {
            Status status = GameData.GetInstance().GetDaChenStatus(mDachen.guanzhi);
            dc_guanzhi.text = "官职:" + status.statusName;
            dc_xiaoguo.text = "效果:四属性各+" + status.reward1;
            status_curr = GameData.GetInstance().GetDaChenStatus(mDachen.guanzhi+1);
        }

        // When there is no next status, the bar is full, only gongxun is shown and the button is
        // hidden.
        if (status_curr == null)
        {
            jindutiao.GetComponent<UISlider>().value = 1f;
            value.text = "" + mDachen.gongxun;
            btn_fj.SetActive(false);
            return;
        }

        // The ratio is capped at 1. For example, gongxun 150 against a condition of 100 fills the
        // bar, the label still reads "150/100", and the button shows.
        float temp = (float)(mDachen.gongxun)/(float)status_curr.condition;
        if (temp > 1f)
        {
            temp = 1f;
        }
        jindutiao.GetComponent<UISlider>().value= temp;
        value.text =""+mDachen.gongxun+"/"+status_curr.condition;
        if (mDachen.gongxun >= status_curr.condition)
        {
            btn_fj.SetActive(true);
        }
        else
        {
            btn_fj.SetActive(false);
        }
    }

    public void AskFengGuang(GameObject btn)
    {
        // The target id is parsed from the button's parent name, so that object must be named with
        // a number, or int.Parse throws.
        UIJC_GZRM_FengGuan.Instance.targetId = int.Parse(btn.transform.parent.name);
        UIJC_GZRM_FengGuan.Instance.ShowFengGuanPanel();
    }
}
