/*
 * Lists consorts eligible for the cold palace and sends a request to add the one picked.
 * OnActivePanel rebuilds the grid with each slot named by consort id. ShowMsgPanel reads the
 * target back from the clicked button's name, and AskAddLengGong sends it only while a seat is
 * free.
 */
using UnityEngine;

public class UIHG_LG_AddPanel : UIGamePanelBase
{
    public static UIHG_LG_AddPanel Instance;
    public static GameObject addPanel;

    public GameObject msgPanel;

    public GameObject m_template;

    private int target;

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
        Instance = this;
        addPanel = gameObject;
    }

    public override void OnActivePanel()
    {
        UpdateFeiziList();
    }

    public void ShowMsgPanel(GameObject button)
    {
        // Works only for buttons named with a numeric consort id, as UpdateFeiziList names the
        // slots; any other name makes int.Parse throw.
        target = int.Parse(button.name);
        msgPanel.SetActive(true);
    }

    public void AskAddLengGong()
    {
        // The request is sent only while the used seat count is below capacity; otherwise a
        // message box says the cold palace is full.
        if (UIHG_LengGong.Instance.lgSeatNum < UIHG_LengGong.Instance.lgNum)
        {
            ToServer.GetInstance().AskAddLengGong(target);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("冷宫人数已满");
        }
    }

    public void UpdateFeiziList()
    {
        // The grid is cleared first, then one slot is added for each consort whose state is not 0.
        // If none qualify, nothing is added. num stays 0, so both loops start at the first
        // consort.
        UIManager.Instance.ClearGirdItem(m_template);
        int num = 0;
        int cnt = 0;
        for (int i = num; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
        {
            if (GameMain.GetInstance().Me.m_feiziList[i].state != 0)
                cnt++;
        }
        if (num < cnt)
        {
            for (int i = num; i < GameMain.GetInstance().Me.m_feiziList.Count; i++)
            {
                if (GameMain.GetInstance().Me.m_feiziList[i].state != 0)
                {
                    GameObject mObj = UIManager.Instance.AddItem2Grid(m_template);
                    mObj.gameObject.name = GameMain.GetInstance().Me.m_feiziList[i].id.ToString();
                    mObj.GetComponent<UiSlotLGAdd>().SetInfo(GameMain.GetInstance().Me.m_feiziList[i]);
                }
            }
        }
        // The template is hidden at the end whether or not any slots were added.
        m_template.SetActive(false);
    }

    #endregion
}
