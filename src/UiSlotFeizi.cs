/*
 * Shows one consort slot. SetInfo looks the consort up by tag and fills the name, closeness value
 * and portrait. When no consort exists for the tag it shows the mask and disables the slot's
 * UIButtonMessage instead. A consort whose state is 0 gets the blank sprite "0" and the tip_lgz
 * marker, and Start repeats the portrait step from the stored icon id and tag.
 */
using UnityEngine;

public class UiSlotFeizi : MonoBehaviour
{
    public UISprite m_head;        //头像
    public UILabel m_qinmidu;//亲密度
    public UILabel m_name;        //姓名
    public GameObject m_mask;    //全局遮罩
    public GameObject tip_lgz;
    private int m_IconID;
    private int m_Tag;
    void Awake()
    {
        
    }

    // Use this for initialization
    void Start()
    {

        // Start runs once before the first Update, so it follows any SetInfo made right after the
        // slot is created and sets the portrait again from m_IconID and m_Tag. An icon id of 0
        // leaves sprite "0".
        m_head.spriteName =  "" + m_IconID;
        if (m_IconID != 0)
        {

            FeiZi tmp = GameMain.GetInstance().Me.GetMyFeiZiForTag(m_Tag);
            string[] tmpArry = tmp.headState.Split(',');

            string str = UIManager.Instance.GetFeiZiHeadName(m_IconID + "-1", int.Parse(tmpArry[1]));
            m_head.atlas = UIManager.Instance.m_uiSprite.atlas;
            m_head.spriteName = UIManager.Instance.m_uiSprite.spriteName;
        }
    }

    // Update is called once per frame
    void Update()
    {

    } 
    public void SetInfo(int index)
    {
        tip_lgz.SetActive(false);
        m_Tag = index;
        FeiZi tmp = GameMain.GetInstance().Me.GetMyFeiZiForTag(index);
        if (tmp != null)
        {
            m_name.gameObject.SetActive(true);
            m_qinmidu.text = tmp.qinmidu.ToString();
            if (tmp.state != 0)
            {
                m_IconID = int.Parse(tmp.headId);
                string[] tmpArry = tmp.headState.Split(',');
               // The portrait is picked from the head id with "-1" appended and the second
               // comma-separated field of headState. UiSlotFeiWei uses the first field instead.
               string str= UIManager.Instance.GetFeiZiHeadName(m_IconID+"-1", int.Parse(tmpArry[1]));
               m_head.atlas = UIManager.Instance.m_uiSprite.atlas;
               m_head.spriteName = UIManager.Instance.m_uiSprite.spriteName;
            }
            else
            {
                m_IconID = 0;
                tip_lgz.SetActive(true);
                m_head.spriteName = "" + m_IconID;
            }

             
            m_name.text = tmp.name;
            m_mask.SetActive(false);
            gameObject.GetComponent<UIButtonMessage>().enabled=true;
        }
        else
        {
            m_name.gameObject.SetActive(false);
            gameObject.GetComponent<UIButtonMessage>().enabled = false;
            m_mask.SetActive(true);
        }
      
    }
}
