/*
 * Shows one cumulative-login reward row and hides the claim button once the reward no longer
 * qualifies.
 */
using UnityEngine;

public class UiSlotLd : MonoBehaviour {

    public UILabel m_name;
    public UISprite[] m_icons;
    public UILabel[] m_nums;
    public GameObject btn_lq;
    public GameObject bg_ylq;

   
    private int num;

	void Start () {
	}
	
	void Update () {
	
	}

    public void SetInfo(QdAward mQd)
    {
        m_name.text = "累登"+mQd.id+"天";
        // itemID and itemNum are parallel comma lists read by the same index. m_icons and m_nums
        // need at least as many entries as there are ids.
        string[] icons = mQd.itemID.Split(',');
        string[] mNum = mQd.itemNum.Split(',');

        for (int i = 0; i < icons.Length; i++)
        {
            // Ids above 200 are used directly as sprite names. Lower ids are resolved to an iconId
            // through GameData.
            if (int.Parse(icons[i])>200)
            {
                m_icons[i].spriteName = "" + int.Parse(icons[i]);
            }
            else
            {
                ItemInfo mInfo = GameData.GetInstance().GetItemInfo(int.Parse(icons[i]));
                m_icons[i].spriteName = "" + mInfo.iconId;
            }
            m_nums[i].text = "x"+ mNum[i];
            
        }
        num = mQd.id;

        btn_lq.SetActive(true);
        bg_ylq.SetActive(false);
        // The claim button stays only when IsCanGetAward returns 0. Any other value shows the
        // claimed background.
        int value =  UIMainMenu_QianDao.Instance.IsCanGetAward(num);
        if (value != 0)
        {
            this.btn_lq.SetActive(false);
            this.bg_ylq.SetActive(true);
        }
    }

    public void AskGetAward()
    {
        ToServer.GetInstance().AskQianDaoAward(1,num);
    }
}
