/*
 * Shows one category of treasures and the bonus they give. SetZhenBaoInfo picks a national-power
 * stat by type and renames each treasure button to a treasure ID. It then reads the owned counts
 * and sums each count times that treasure's bonus value. The bonus lookup parses the button names
 * set in the first step, so renaming has to happen before the summing loop.
 */
using UnityEngine;
using System.Collections;

public class UiSlotZhenBao : MonoBehaviour {

    public UILabel jiacheng1;
    public UILabel jiacheng2;
    public UILabel[] num; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void SetZhenBaoInfo(int type)
    {
        if (type == 1)
        {
            jiacheng1.text = GameMain.GetInstance().Me.m_nationalPower.m_business.ToString();
            // Types 1 to 4 give blocks of IDs starting at 1, 5, 9 and 13, so with four buttons
            // type 2 names them "5" to "8". Any other type leaves the names as they were.
            for (int i = 0; i < m_btnZhenbao.Length; i++)
            {
                m_btnZhenbao[i].gameObject.name = (i + 1).ToString();
            }
        }
        else if (type == 2)
        {
            jiacheng1.text = GameMain.GetInstance().Me.m_nationalPower.m_agriculture.ToString();
            for (int i = 0; i < m_btnZhenbao.Length; i++)
            {
                m_btnZhenbao[i].gameObject.name = (i + 5).ToString();
            }
        }
        else if (type == 3)
        {
            jiacheng1.text = GameMain.GetInstance().Me.m_nationalPower.m_politics.ToString();
            for (int i = 0; i < m_btnZhenbao.Length; i++)
            {
                m_btnZhenbao[i].gameObject.name = (i + 9).ToString();
            }
        }
        else if (type == 4)
        {
            jiacheng1.text = GameMain.GetInstance().Me.m_nationalPower.m_military.ToString();
            for (int i = 0; i < m_btnZhenbao.Length; i++)
            {
                m_btnZhenbao[i].gameObject.name = (i + 13).ToString();
            }
        }

        int jiacheng = 0;
        System.Collections.ArrayList numbers = GameMain.GetInstance().GetZhenBaoNum(type);
        // numbers and num are indexed alongside m_btnZhenbao, so both need at least as many
        // entries as there are buttons. A count of 0 dims that button's Background sprite to half
        // alpha and adds nothing. Counts 2 and 3 with bonus values 10 and 5 give 35.
        for (int i = 0; i < m_btnZhenbao.Length; i++)
        {
            if((int)numbers[i] == 0)
            {
                m_btnZhenbao[i].transform.Find("Background").GetComponent<UISprite>().alpha = 0.5f;
            }
            else
            {
                ZhenBaoInfo mInfo = GameData.GetInstance().GetZhenbaoInfo(int.Parse(m_btnZhenbao[i].gameObject.name));
                jiacheng += (int)numbers[i] * mInfo.jiachengValue;
            }
            num[i].text = numbers[i].ToString();
        }
        jc1.text = "" + jiacheng;
        jc2.text = "+" + 0;
    }
    public GameObject[] m_btnZhenbao;
    public UILabel jc1;
    public UILabel jc2;

}
