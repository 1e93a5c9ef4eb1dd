/*
 * Displays the name, detail and icon of either a ZhenBao (index 1) or an ordinary item (any other
 * index), both looked up in GameData by Id.
 */
using UnityEngine;

public class UIDetail_ZhenBao : UIGamePanelBase {
    public static UIDetail_ZhenBao Instance;
    public static GameObject zhenbaoInfoPanel;

    public UILabel m_detail_Name;
    public UILabel m_detail_Effect;
    public UILabel m_detail_Detail;
    public UILabel m_detail_lbl_effect;

    public UISprite m_icon;
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public override void Init()
    {
        Instance = this;
        zhenbaoInfoPanel = gameObject;
    }

    public override void OnActivePanel()
    {

    }

    public void SetDetailInfo(int index ,int Id)
    {
        if (index == 1) // 1 为珍宝数据请求
        {
            ZhenBaoInfo activeInfo = GameData.GetInstance().GetZhenbaoInfo(Id);
            m_detail_Name.text = activeInfo.name;
            string temp = string.Empty;
            // Type 1-4 maps to business, agriculture, politics and military; any other type leaves
            // the prefix empty, giving e.g. '+5'.
            if (activeInfo.type == 1)
            {
                temp = "商业";
            }
            else
                if (activeInfo.type == 2)
                {
                    temp = "农业";
                }
                else
                    if (activeInfo.type == 3)
                    {
                        temp = "政治";
                    }
                    else
                        if (activeInfo.type == 4)
                        {
                            temp = "军事";
                        }
            m_detail_Effect.text = temp + "+" + activeInfo.jiachengValue.ToString();
            m_detail_Detail.text = activeInfo.detail;
            m_detail_Effect.gameObject.SetActive(true);
            m_detail_lbl_effect.gameObject.SetActive(true);
            // ZhenBao icons are named by zhenbaoID offset by 200, e.g. 7 becomes '207'.
            m_icon.spriteName = (200 + activeInfo.zhenbaoID).ToString();

        }
        else
            {
                ItemInfo itemInfo = GameData.GetInstance().GetItemInfo(Id);
                m_detail_Name.text = itemInfo.name;
                // Items have no effect line, so both effect labels are hidden; the ZhenBao branch
                // shows them again.
                m_detail_Effect.gameObject.SetActive(false);
                m_detail_lbl_effect.gameObject.SetActive(false);
                m_detail_Detail.text = itemInfo.detail;
                // Item 108 gets a fixed description in place of its table text.
                if (Id == 108)
                {
                    m_detail_Detail.text = "金灿灿的元宝，大唐货币之一";
                }
                m_icon.spriteName = itemInfo.iconId.ToString();
            }
    }

    /// <summary>
    /// Destroys the panel instead of hiding it.
    /// </summary>
    public void ClosePanel()
    {
        Destroy(gameObject);
    }
}
