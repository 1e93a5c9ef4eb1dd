/*
 * Shows an award count and icon by type: 1 is an item icon from the prop atlas, 2 is a FeiZi head
 * from the feizi atlas, and 3 is prop sprite 200 + id (id 5 gives "205"); any other type only
 * updates the count.
 */
using UnityEngine;

public class UiSlotAwardItem : MonoBehaviour
{
    public UILabel m_count;
    public UISprite m_icon;
    public UIAtlas feizi;
    public UIAtlas prop;

    void Start()
    {

    }

    void Update()
    {

    }

    public void SetInfo(int type, int id, int num)
    {
        m_count.text = "" + num;
        if (type == 1)
        {
            m_icon.atlas = prop;
            ItemInfo info = GameData.GetInstance().GetItemInfo(id);
            m_icon.spriteName = "" + info.iconId;
        }
        else if(type == 2)
        {
            m_icon.atlas = feizi;
            FeiZiAbility info=GameData.GetInstance().GetFeiZiAbility(id);
            m_icon.spriteName = "" + info.headId;
        }else if(type==3)
        {
            m_icon.atlas = prop;
            m_icon.spriteName = "" + (200 + id);
        }
    }
}
