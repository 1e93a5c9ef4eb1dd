/*
 * Shows one item from GameData: its name, its icon, either its fujia text or a use button, and the
 * count the player holds. OnclickUse sends a use request only when that stored count is above
 * zero.
 */
using UnityEngine;

public class UiSlotItem : MonoBehaviour {

    public UILabel m_name;
    public UISprite m_itemIcon;
    public UILabel m_fujia;
    public UILabel m_num;
    public GameObject m_btu_use;

    /// <summary>
    /// Start writes this id back to the icon, repeating what SetInfo already set.
    /// </summary>
    private int m_icon_id;
    private int m_prop_num;
    private int PropID;

    void Start () {
        m_itemIcon.spriteName = m_icon_id.ToString();
    }
	
	void Update () {
	
	}
    public void SetInfo(int itemId)
    {
        this.PropID = itemId;
        ItemInfo info = GameData.GetInstance().GetItemInfo(itemId);
        this.m_name.text = info.name;
        this.m_icon_id = info.iconId;
        this.m_itemIcon.spriteName = info.iconId+"";
        // Items with empty fujia text get the use button. Items with text show the text and hide
        // the button.
        if(info.fujia == string.Empty)
        {
            this.m_fujia.gameObject.SetActive(false);
            this.m_btu_use.SetActive(true);
        }
        else
        {
            this.m_fujia.text = info.fujia;
            this.m_fujia.gameObject.SetActive(true);
            this.m_btu_use.SetActive(false);
        }
        // Takes the first pair in the player's prop list whose m_First equals itemId. If none
        // matches, the count shown and stored is 0.
        PairData mPair = null;
        for (int i = 0; i < GameMain.GetInstance().Me.m_propNumList.Count; i++)
        {
            if (itemId == GameMain.GetInstance().Me.m_propNumList[i].m_First)
            {
                mPair = GameMain.GetInstance().Me.m_propNumList[i]; break;
            }
        }
        if(mPair != null)
        {
            this.m_num.text = mPair.m_Second.ToString();
            this.m_prop_num = mPair.m_Second;
        }
        else
        {
            this.m_prop_num = 0;
            this.m_num.text = "0";
        }

    }
    public void OnclickUse(GameObject button)
    {
        // Checks the count captured at SetInfo time; it is not re-read from the player here.
        if(m_prop_num >0)
        {
            ToServer.GetInstance().AskUseProp(1,PropID,0,21);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("该道具已用完");
        }
    }
} 
