/*
 * Shows the consort assigned to the selected slot: her head, her maid total and her power. Init
 * creates three-entry id arrays, and index picks the slot. UIHG_JTD_ChaYue and
 * UIHG_JiaoTaiDianPanel read this same index and feiziID entry when they send their requests, so
 * all three panels stay on one slot.
 */
using UnityEngine;

public class UIHG_JTD_WeiRenPanel : UIGamePanelBase
{

    public static UIHG_JTD_WeiRenPanel instance;
    public static GameObject jtdWeiRenPanel;

    public UILabel maidNum;
	public UILabel hougongshili;
	public UISprite headId;

    public GameObject btn_chayue;
    public GameObject btn_wenren;

    public GameObject tip_wenren;
    public GameObject tip_finish;

    [HideInInspector]
    public int[] feiziID;
    [HideInInspector]
    public int[] taskID;
    [HideInInspector]
    public int index;

    #region --------Obj事件-------
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }
    #endregion
    #region --------UI逻辑-------

    public override void Init()
    {
        instance = this;
        jtdWeiRenPanel = gameObject;
        feiziID = new int[3];
        taskID = new int[3];

    }

    public override void OnActivePanel()
    {
    }

	public void SetInfo()
    {
        // Linear search of the player's consort list by id; the first match is used.
        FeiZi myFeizi = null;
        int key = feiziID[index];
        for (int i = 0; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
        {
            if (key == GameMain.GetInstance().Me.m_feiziList[i].id)
            {                
                myFeizi = GameMain.GetInstance().Me.m_feiziList[i];
                break;
            }
        }
		// The first comma-separated field of headState is parsed as an int and passed with headId
		// to the head lookup. The atlas and sprite name are read from
		// UIManager.Instance.m_uiSprite only after that call.
		string[] states = myFeizi.headState.Split (',');
		UIManager.Instance.GetFeiZiHeadName (myFeizi.headId + "", int.Parse (states [0]));
		headId.atlas = UIManager.Instance.m_uiSprite.atlas;
		headId.spriteName = UIManager.Instance.m_uiSprite.spriteName;
		maidNum.text = myFeizi.GetMaidTotalNum().ToString();
		hougongshili.text=myFeizi.power.ToString();
	}

    #endregion
}
