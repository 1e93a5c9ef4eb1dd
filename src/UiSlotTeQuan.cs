/*
 * Shows one VIP privilege level. A flag picks the header text: 0 gives the current level and any
 * other value gives the next level. A comma-separated value string then fills eight labels in a
 * fixed order.
 */
using UnityEngine;

public class UiSlotTeQuan : MonoBehaviour
{
    public UILabel label;
    public UISprite viplev;
    public UILabel tq_1;
    public UILabel tq_2;
    public UILabel tq_3;
    public UILabel tq_4;
    public UILabel tq_5;
    public UILabel tq_6;
    public UILabel tq_7;
    public UILabel tq_8;
    public UILabel hgjifen;
	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void SetInfo(int flag, TeQuanItem mTeq)
    {
        if (flag == 0)
        {
            label.text = "当前等级";
        }
        else
        {
            label.text = "下一等级";
        }
        viplev.spriteName = "vip" + mTeq.levelID.ToString();
        // tequanvalue needs at least eight comma-separated parts. The fourth and sixth parts are
        // shown as percentages, so "10" becomes "+10%".
        string[] valueArray = mTeq.tequanvalue.Split(new char[] { ',' });
        tq_1.text = valueArray[0];
        tq_2.text = valueArray[1];
        tq_3.text = valueArray[2];
        tq_4.text = "+" + valueArray[3] + "%";
        tq_5.text = valueArray[4];
        tq_6.text = "+" + valueArray[5] + "%";
        tq_7.text = valueArray[6];
        tq_8.text = valueArray[7];
        hgjifen.text = "后宫积分" + mTeq.hougongPoint.ToString() + "点";
    }
}
