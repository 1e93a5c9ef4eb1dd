/*
 * Runs a pick-two-of-three reward. OnActivePanel draws three items from GameData.ExtractItem(3)
 * and renames each button to its item id. AddChooseItem records up to two choices from those
 * names, and AskLingQu sends both to the server. ShowFinishPanel starts a ten-second countdown in
 * Update that then calls UIMainMenu_HuoDong.ShowMain.
 */
using UnityEngine;
using System.Collections;

public class UIHD_FuYanPanel : UIGamePanelBase {

    public static UIHD_FuYanPanel Instance;
    public static GameObject mPanel;

    public GameObject fyPanel;
    public GameObject wcPanel;

    /// <summary>
    /// Countdown state: isShow enables the Update logic, showTime gathers frame time, and startTime
    /// counts the seconds left.
    /// </summary>
    bool isShow = false;
    float showTime = 0.0f;
    int startTime = 10;

    /// <summary>
    /// Chosen item ids, where 0 means not chosen; an item whose id is 0 therefore never counts as
    /// chosen.
    /// </summary>
    int item1_ID = 0;
    int item2_ID = 0;

    public GameObject[] m_item;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (isShow)
        {
            showTime += Time.deltaTime;
            // Whole seconds are taken off showTime so the remainder carries over; a frame longer
            // than two seconds still removes only one second.
            if (showTime > 1.0f)
            {
                showTime -= 1.0f;
                startTime--;
            }

            // After ten ticks the countdown resets to its start values, so the next
            // ShowFinishPanel begins fresh.
            if (startTime <= 0)
            {
                isShow = false;
                startTime = 10;
                showTime = 0.0f;

                UIMainMenu_HuoDong.Instance.ShowMain();
            }
        }
    }

    public override void Init()
    {
        Instance = this;
        mPanel = this.gameObject;
    }

    public override void OnActivePanel()
    {
        ShowFuYanPanel();
    }

    public void ShowFuYanPanel()
    {
        wcPanel.SetActive(false);
        fyPanel.SetActive(true);
        item1_ID = 0;
        item2_ID = 0;
        SetItemInfo();
    }

    public void ShowFinishPanel()
    {
        isShow = true;
        wcPanel.SetActive(true);
        fyPanel.SetActive(false);
    }

    public void SetItemInfo()
    {
        // Needs ExtractItem to return at least three ids and m_item to hold at least three
        // objects.
        System.Collections.ArrayList list_Id = GameData.GetInstance().ExtractItem(3);
        for (int i = 0; i < 3; i++)
        {
            m_item[i].transform.Find("icon_light").gameObject.SetActive(false);
        }
        for (int i = 0; i < 3; i++)
        {
            ItemInfo item = GameData.GetInstance().GetItemInfo((int)list_Id[i]);
            m_item[i].GetComponent<UISprite>().spriteName = "" + item.iconId;
            // The button's name carries the item id that AddChooseItem parses back.
            m_item[i].name = "" + list_Id[i];
        }
    }

    public void AddChooseItem(GameObject btn)
    {
        int id = int.Parse(btn.name);

        // Clicking the same button twice fills both slots with the same id. Once both slots are
        // set, further clicks only show a tip.
        if (item1_ID == 0 || item2_ID == 0)
        {
            if (item1_ID == 0)
            {
                btn.transform.Find("icon_light").gameObject.SetActive(true);
                item1_ID = id;
            }
            else
                if (item2_ID == 0)
                {
                    btn.transform.Find("icon_light").gameObject.SetActive(true);
                    item2_ID = id;
                }
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("选择完毕，请领取");
        }
    }

    public void AskLingQu()
    {
        Debug.Log("" + item1_ID + " " + item2_ID);
        if (item1_ID != 0 && item2_ID != 0)
        {
            // The payload is 'id,1|id,1', e.g. '12,1|15,1', sent with request type 18.
            string data = item1_ID + ",1|" + item2_ID + ",1";
            ToServer.GetInstance().AskGetProp(18, data);

        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("请选择");
        }



    }



}
