/*
 * Fills one FeiZi row with head, name, qinmidu, meili and liyizhi, using the same head lookup as
 * the add row. AskLeaveLG sends a leave request for the id parsed from its button's parent name.
 * That parent must be named with a numeric FeiZi id, or the parse throws.
 */
using UnityEngine;

public class UiSlotLGLeave : MonoBehaviour {

    public UISprite head;
    public UILabel m_name;
    public UILabel qinmidu;
    public UILabel meili;
    public UILabel liyiValue;

	void Start () {
	}
	
	void Update () {
	
	}

    public void SetInfo(FeiZi mFeizi)
    {
        string[] mHead = mFeizi.headState.Split(',');
        UIManager.Instance.GetFeiZiHeadName("" + mFeizi.headId, int.Parse(mHead[0]));
        head.atlas = UIManager.Instance.m_uiSprite.atlas;
        head.spriteName = UIManager.Instance.m_uiSprite.spriteName;
        m_name.text = mFeizi.name;
        qinmidu.text = mFeizi.qinmidu.ToString();
        meili.text = mFeizi.meili.ToString();
        liyiValue.text = mFeizi.liyizhi.ToString();
    }
    public void AskLeaveLG(GameObject button)
    {

        Debug.Log(button.transform.parent.gameObject.name);
       ToServer.GetInstance().AskLeaveLengGong(int.Parse(button.transform.parent.gameObject.name));
    }

}
