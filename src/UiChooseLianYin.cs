/*
 * Offers two ways to pay for a marriage-related request: a prop (item1) or gold (item2, fixed at
 * item 108). SetInfo fills both rows, skins both buttons according to funcType and binds their
 * click handlers. Both handlers send the same request for the current funcType, differing only in
 * the payment argument, then hide the choose panel. funcType 1 sends AskTiQin using
 * UILFD_WeiHunPanel's ids. Types 2 and 3 confirm with UIMainMenu_LongFengDian's mTarget or
 * mtqTarget and set its isTiqin to false or true.
 */
using UnityEngine;

public class UiChooseLianYin : MonoBehaviour
{
    public UISprite item1_icon;
    public UILabel item1_name;
    public UILabel item1_num;
    public GameObject item1_btn;

    public UISprite item2_icon;
    public UILabel item2_name;
    public UILabel item2_num;
    public GameObject item2_btn;

    [HideInInspector]
    public int funcType;

    [HideInInspector]
    public int item1;
    [HideInInspector]
    public int item2;
    
    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// 设置联姻或提亲的物品信息
    /// </summary>
    public void SetInfo(int type, int itemID, int gold)
    {
        funcType = type;
        item1 = itemID;
        // The gold row borrows item 108's icon and name, but its count is the player's gold, not a
        // prop count.
        item2 = 108;

        ItemInfo info = GameData.GetInstance().GetItemInfo(item1);
        item1_icon.spriteName = "" + info.iconId;
        item1_name.text = info.name;
        int num = GameMain.GetInstance().Me.GetNumOfProp(item1);
        item1_num.text = "" + num;

        info = GameData.GetInstance().GetItemInfo(item2);
        item2_icon.spriteName = "" + info.iconId;
        // The cost is shown in the name: with gold 50, the label reads "消耗50" followed by the item
        // name.
        item2_name.text = "消耗" + gold + info.name;
        num = GameMain.GetInstance().Me.m_Gold;
        item2_num.text = "" + num;

        // Only funcType 1 gets the lianyin skin; every other value gets the heqin skin.
        if (funcType == 1)
        { 
            ///联姻按钮显示高的
            item1_btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "btn_lianyin_2";
            item1_btn.GetComponent<UIButton>().normalSprite = "btn_lianyin_2";
            item1_btn.GetComponent<UIButton>().pressedSprite = "btn_lianyin_1";

            item2_btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "btn_lianyin_2";
            item2_btn.GetComponent<UIButton>().normalSprite = "btn_lianyin_2";
            item2_btn.GetComponent<UIButton>().pressedSprite = "btn_lianyin_1";
        }
        else
        {
            ///提亲按钮显示高的
            item1_btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "btn_heqin2";
            item1_btn.GetComponent<UIButton>().normalSprite = "btn_heqin2";
            item1_btn.GetComponent<UIButton>().pressedSprite = "btn_heqin1";

            item2_btn.GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "btn_heqin2";
            item2_btn.GetComponent<UIButton>().normalSprite = "btn_heqin2";
            item2_btn.GetComponent<UIButton>().pressedSprite = "btn_heqin1";
        }

        // Assigning onClick replaces earlier handlers, so calling SetInfo again does not stack
        // handlers.
        UIEventListener.Get(item2_btn).onClick = AskGoldFunc;
        UIEventListener.Get(item1_btn).onClick = AskPropFunc;
    }

    private void AskGoldFunc(GameObject btn)
    {
        if (funcType == 1)
        {
            // For funcType 1, the payment is passed as an item id, here 108.
            ToServer.GetInstance().AskTiQin(UILFD_WeiHunPanel.Instance.targetID,
                        UILFD_WeiHunPanel.Instance.playerID, item2);
        }
        else if (funcType == 2)
        {
            UIMainMenu_LongFengDian.Instance.isTiqin = false;
            // The final argument marks the payment kind: 2 for gold here, 1 in AskPropFunc.
            ToServer.GetInstance().AskConfirmLianYin(UIMainMenu_LongFengDian.Instance.mTarget.mId,
                        UIMainMenu_LongFengDian.Instance.mTarget.pName, UIMainMenu_LongFengDian.Instance.mTarget.pId, 2);
        }
        else if (funcType == 3)
        {
            UIMainMenu_LongFengDian.Instance.isTiqin = true;
            ToServer.GetInstance().AskConfirmLianYin(UIMainMenu_LongFengDian.Instance.mtqTarget.mId,
                        UIMainMenu_LongFengDian.Instance.mtqTarget.pName, UIMainMenu_LongFengDian.Instance.mtqTarget.pId, 2);
        }
        // The panel is hidden after the request, whatever funcType was.
        UIMainMenu_LongFengDian.Instance.choosePanel.gameObject.SetActive(false);
    }

    private void AskPropFunc(GameObject btn)
    {
        if (funcType == 1)
        {
            // Same request as the gold path, but paying with the prop id item1.
            ToServer.GetInstance().AskTiQin(UILFD_WeiHunPanel.Instance.targetID,
                        UILFD_WeiHunPanel.Instance.playerID, item1);
        }
        else if (funcType == 2)
        {
            UIMainMenu_LongFengDian.Instance.isTiqin = false;
            ToServer.GetInstance().AskConfirmLianYin(UIMainMenu_LongFengDian.Instance.mTarget.mId,
                        UIMainMenu_LongFengDian.Instance.mTarget.pName, UIMainMenu_LongFengDian.Instance.mTarget.pId, 1);
        }
        else if (funcType == 3)
        {
            UIMainMenu_LongFengDian.Instance.isTiqin = true;
            ToServer.GetInstance().AskConfirmLianYin(UIMainMenu_LongFengDian.Instance.mtqTarget.mId,
                        UIMainMenu_LongFengDian.Instance.mtqTarget.pName, UIMainMenu_LongFengDian.Instance.mtqTarget.pId, 1);
        }
        UIMainMenu_LongFengDian.Instance.choosePanel.gameObject.SetActive(false);
    }
}
