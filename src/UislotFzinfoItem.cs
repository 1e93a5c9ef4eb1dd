/*
 * Shows one consort row with the head, name, power, maid count against the rank limit, and number
 * of children. The view and collapse buttons swap visibility with each other. Each also tells the
 * consort info panel to open details for this consort or to close them.
 */
using UnityEngine;

public class UislotFzinfoItem : MonoBehaviour
{
	//头像
	public UISprite head;
	//名字
	public UILabel m_name;
	//侍女数量
	public UILabel maidNum;
	//势力
	public UILabel power;
	//子嗣数
	public UILabel childNum;
	public GameObject btn_chakan;
	public GameObject btn_shouqi;
	
	int FEIZIid;
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void SetInfo(FeiZi mFz)
	{
		head.spriteName = ""+mFz.headId;
		m_name.text = mFz.name;
		power.text = "" + mFz.power;
		Status mStatus = GameData.GetInstance().GetFeiZiStatus(mFz.feiwei);
		// Maid count is shown as owned over the rank's status limit, for example "2/5".
		maidNum.text = "" + mFz.GetMaidTotalNum() + "/" + mStatus.limit;
		childNum.text = "" + GetChildNum(mFz.id);
		FEIZIid = mFz.id;
		btn_chakan.SetActive(true);
		btn_shouqi.SetActive(false);
	}
	/// <summary>
	/// 查看详细信息
	/// </summary>
	public void ActiveDetail(GameObject btn)
	{
		btn_chakan.SetActive(false);
		btn_shouqi.SetActive(true);
		UIHG_FeiZiInfoPanel.Instance.feiziID = FEIZIid;
		// The clicked button's parent object is passed to the panel, not this slot's own object.
		UIHG_FeiZiInfoPanel.Instance.ShowDetailInfo(btn.transform.parent.gameObject);
	}
	
	public void Shouqi()
	{
		btn_chakan.SetActive(true);
		btn_shouqi.SetActive(false);
		UIHG_FeiZiInfoPanel.Instance.CloseDetailInfo();
	}
    /// <summary>
    /// Counts children by scanning the player's whole child list for entries whose motherId
    /// matches. With no matches it returns 0.
    /// </summary>
    private int GetChildNum(int id)
    {
        int cout=0;
        for (int i = 0; i < GameMain.GetInstance().Me.m_huangziList.Count; i++)
        {
            if (GameMain.GetInstance().Me.m_huangziList[i].motherId == id)
            {
                cout++;
            }
        }
        return cout;
    }
}
