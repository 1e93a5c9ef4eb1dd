/*
 * Shows an activity gift: the current points out of 100 and the two items in goods list type 4.
 * The claim button is enabled only at 100 points. When GetNum(0, 1) returns 1, the panel shows the
 * claimed state instead. AskGetLibao sends both item ids, taken from the item objects' names, with
 * their counts. It then switches to the claimed view without waiting for a reply.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIJLD_LiBao : UIGamePanelBase {
    public static UIJLD_LiBao Instance;
    public static GameObject libaoPanel;

    public GameObject tip1;
    public GameObject tip2;
    public GameObject item1;
    public GameObject item2;
    public GameObject btn;
    public GameObject tip_ylq;
    public UILabel hyd;
    [HideInInspector]
    public int m_huoyd;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        libaoPanel = this.gameObject;

    }
    public override void OnActivePanel()
    {
        tip2.SetActive(false);
        // Points are read again on every activation, so the view reflects the latest stored value.
        m_huoyd = GameMain.GetInstance().mInfo.czHuoYueDian;
        SetHuoYD();
    }

    //设置信息
    public void SetHuoYD()
    {
        //活跃点
        hyd.text = string.Empty + m_huoyd + "/100";
        // A value of 1 selects the claimed view: the button is hidden and the claimed tip is
        // shown.
        int mask = UIMainMenu_JinLuanDian.Instance.GetNum(0, 1);
        if (mask == 1)
        {
            tip2.SetActive(true);
            tip1.SetActive(false);
            btn.SetActive(false);
            tip_ylq.SetActive(true);
        }
        else
        {
            tip_ylq.SetActive(false);
            tip2.SetActive(false);
            tip1.SetActive(true);
            btn.SetActive(true);
            //按钮--领取
            btn.GetComponent<UIButton>().isEnabled = false;
            if (m_huoyd >= 100)
            {
                btn.GetComponent<UIButton>().isEnabled = true;
            }
        }
       
        //金露点-礼包-物品道具(discount=4)道具数量和相应道具名称，用,分割，多个道具就用|隔开
        List<Goods> items = GameData.GetInstance().GetGoosListForType(4);
        //第1个道具显示；
        ItemInfo iInfo = GameData.GetInstance().GetItemInfo(int.Parse(items[0].propId));
        //显示标识
        item1.name =  items[0].propId;
        // The object's name now holds the item id, which ShowDetail parses and AskGetLibao sends
        // back.
        item1.GetComponent<UISprite>().spriteName = string.Empty + iInfo.iconId;
        item1.transform.Find("item_name").GetComponent<UILabel>().text = string.Empty + iInfo.name;
        item1.transform.Find("item_count").GetComponent<UILabel>().text = "X " + items[0].propNum;

        //第2个道具显示；
        iInfo = GameData.GetInstance().GetItemInfo(int.Parse(items[1].propId));
        //显示标识
        item2.name = items[1].propId;
        item2.GetComponent<UISprite>().spriteName = string.Empty + iInfo.iconId;
        item2.transform.Find("item_name").GetComponent<UILabel>().text = string.Empty + iInfo.name;
        item2.transform.Find("item_count").GetComponent<UILabel>().text = "X " + items[1].propNum;
    }
    //显示道具详情
    public void ShowDetail(GameObject btn)
    {
        // The clicked object's name must parse as an item id, which holds for the two item objects
        // named in SetHuoYD.
        UIManager.Instance.ActiveItemDetailTip(int.Parse(btn.name));
    }
    //领取金露点礼包
    public void AskGetLibao()
    {
        //活跃点够的时候才能领取
        if (m_huoyd >= 100)
        {
            //金露点-礼包-物品道具(discount=4)道具数量和相应道具名称，用,分割，多个道具就用|隔开
            List<Goods> items = GameData.GetInstance().GetGoosListForType(4);
            // Built as "id,count|id,count", e.g. "101,2|202,5", using the ids stored in the item
            // names and the counts from the goods list.
            string propdata = item1.name + "," + items[0].propNum + "|" + item2.name + "," + items[1].propNum;
            ToServer.GetInstance().AskGetProp(19,propdata);
            // The claimed view is shown locally right after sending, before any server reply.
            tip2.SetActive(true);
            tip1.SetActive(false);
            btn.SetActive(false);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("活跃点不足，请充值");
        }
    }

}
