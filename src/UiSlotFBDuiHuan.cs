/*
 * Shows one exchange entry in one of two layouts chosen by the ps argument, and sends the exchange
 * for it. With ps 17 it shows a treasure or item with its point cost and remaining count, which
 * AskDuiHuan checks against the player's dungeon points. With ps 34 it shows a minister with its
 * speciality and recruit condition, and AsklmDuiHuan compares the alliance level with the stored
 * number. For any other ps value only the id is stored.
 */
using UnityEngine;

public class UiSlotFBDuiHuan : MonoBehaviour
{
    public UILabel prop_name;    //兑换物品名称
    public UILabel techang;      //特产
    public UILabel jifen;        //所需积分
    public UILabel count;        //可兑换次数
    public UISprite icon;
    private int curNum;          //可兑换次数
    private int consume;         //积分消耗
    private int itemId;          //item的ID
	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}

    public void SetInfo(int id, int num, int mconsume,int ps)
    {
       
        itemId= id;
        if (ps == 17)
        {
            // Ids 201 to 216 are treasures. rawId 1 to 16, less one, divided by 4 gives the category. For
            // example id 205 gives rawId 5 and category 1 (农业), while id 216 gives rawId 16 and
            // category 3 (军事).
            if (id > 200 && id <= 216)
            {
                string t = string.Empty;
                int rawId = id - 200;
                int cendor = (rawId - 1) / 4;
                if (cendor == 0)
                {
                    t = "商业";
                }
                if (cendor == 1)
                {
                    t = "农业";
                }
                if (cendor == 2)
                {
                    t = "政治";
                }
                if (cendor == 3)
                {
                    t = "军事";
                }
                // Treasure data is looked up by rawId, while the icon is named by the full id
                // (205, not 5).
                ZhenBaoInfo info = GameData.GetInstance().GetZhenbaoInfo(rawId);
                prop_name.text = info.name;
                techang.text = "("+t+" +"+info.jiachengValue+")";
                icon.spriteName = "" + id;
            }
            else
            {

                // Any id outside 201 to 216 is read from the item table, and the item's detail
                // text takes the speciality label's place.
                ItemInfo info = GameData.GetInstance().GetItemInfo(id);
                prop_name.text = info.name;
                techang.text = "" + info.detail;
                icon.spriteName = "" + info.iconId;
            }
            
            count.text = "可兑换次数：" + num;
            consume = mconsume;
            jifen.text = "" + consume;
            curNum = num;

        }
        else if (ps == 34)
        {
            
         
                DaChen dachenInfo = GameData.GetInstance().GetDaChenInfo(false, itemId);
                prop_name.text = dachenInfo.name;
                // speciality must be a numeric string, since int.Parse throws otherwise. Values 1
                // to 4 map to the same four labels used for treasures; any other value leaves the
                // label empty.
                int spec = int.Parse(dachenInfo.speciality);
                string specStr = string.Empty;

                if (spec == 1)
                {
                    specStr = "商业";
                }
                if (spec == 2)
                {
                    specStr = "农业";
                }
                if (spec == 3)
                {
                    specStr = "政治";
                }
                if (spec == 4)
                {
                    specStr = "军事";
                }

                techang.text = specStr;
                consume = mconsume;
                jifen.text = "" + consume + "贡献度";
                icon.spriteName = "" + dachenInfo.headId;
                // In this layout the count label shows the recruit condition text instead of a
                // count, and num is kept in curNum for AsklmDuiHuan.
                count.text = dachenInfo.recruitCondition;
                curNum = num;
                
         }
    }
    public void AskDuiHuan(GameObject btn)
    {
        // Points are checked before the count, so a player short of points sees "副本积分不足" even when
        // the count is also used up.
        if(GameMain.GetInstance().Me.m_fubenjifen>=consume)
        {
            if (curNum > 0)
            {
                 ToServer.GetInstance().AskDuiHuan(17, itemId);
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                UIMsgTipBox.FindObjectOfType<UIMsgTipBox>().SetInfo("兑换次数已用完");
            }

        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            UIMsgTipBox.FindObjectOfType<UIMsgTipBox>().SetInfo("副本积分不足");
        }
    }
    public void AsklmDuiHuan()
    {
        // curNum holds the num given to SetInfo and is used here as the alliance level required.
        // With num 3, alliances of level 3 or more can exchange.
        if (UILM_MainPanel.Instance.myLm.level>= curNum)
        {
            ToServer.GetInstance().AskDuiHuan(34, itemId);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            UIMsgTipBox.FindObjectOfType<UIMsgTipBox>().SetInfo("条件不足");
        }
    }

}
