/*
 * Fills one FeiZi row with head sprite, qinmidu, name and meili.
 */
using UnityEngine;

public class UiSlotLGAdd : MonoBehaviour {

    public UISprite head;
    public UILabel m_name;
    public UILabel qinmidu;
    public UILabel meili;

	void Start () {
	}
	
	void Update () {
	
	}

    public void SetInfo(FeiZi mFeizi)
    {
        string[] mHead = mFeizi.headState.Split(',');
        // The first headState field, parsed as an int, and headId select the head. The lookup
        // result is read from UIManager's m_uiSprite, so it must run before the next two lines
        // copy atlas and sprite name.
        UIManager.Instance.GetFeiZiHeadName("" + mFeizi.headId,int.Parse(mHead[0]));
        head.atlas = UIManager.Instance.m_uiSprite.atlas;
        head.spriteName = UIManager.Instance.m_uiSprite.spriteName;
        qinmidu.text = mFeizi.qinmidu .ToString();
        m_name.text = mFeizi.name.ToString();
        meili.text = mFeizi.meili.ToString();



    }
}
