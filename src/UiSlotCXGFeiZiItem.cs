/*
 * Fills one row for a FeiZi with head, name, maid counts against the feiwei limit, power and
 * ability.
 */
using UnityEngine;

public class UiSlotCXGFeiZiItem : MonoBehaviour
{
    public UISprite fz_head;
    public UILabel fz_name;
    public UILabel maidNum;
    public UILabel maid_1_num;
    public UILabel maid_2_num;
    public UILabel maid_3_num;
    public UILabel fz_power;
    public UILabel fz_ability;


    void Start()
    {

    }

    void Update()
    {

    }

    public void SetInfo(FeiZi mFeizi)
    {
        string[] ss = mFeizi.headState.Split(',');

        // GetFeiZiHeadName writes its result into UIManager's m_uiSprite, which the next two lines
        // copy, so this call must come first; only the first field of headState is passed.
        UIManager.Instance.GetFeiZiHeadName("" + mFeizi.headId, int.Parse(ss[0]));
        fz_head.atlas = UIManager.Instance.m_uiSprite.atlas;
        fz_head.spriteName = UIManager.Instance.m_uiSprite.spriteName;

        fz_name.text = mFeizi.name ;
        Status feiweiInfo = GameData.GetInstance().GetFeiZiStatus(mFeizi.feiwei);
        // Shown as total over limit; for example, 4 maids with a limit of 6 reads "4/6".
        maidNum.text = mFeizi.GetMaidTotalNum() + "/" + feiweiInfo.limit;
        maid_1_num.text = "" + mFeizi.maid_1_Num;
        maid_2_num.text = "" + mFeizi.maid_2_Num;
        maid_3_num.text = "" + mFeizi.maid_3_Num;
        fz_power.text = "" + mFeizi.power;
        fz_ability.text = "" + mFeizi.ability;
    }
}
