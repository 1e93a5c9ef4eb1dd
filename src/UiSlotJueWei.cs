/*
 * Builds one status group: a heading with the group count and a vertical list of HuangZi rows
 * cloned from the hidden m_template. It then moves the BoxCollider centre on m_obj to fit the
 * list. Rows from a previous call are destroyed first, so calling SetInfo again replaces the list
 * instead of stacking onto it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UiSlotJueWei : MonoBehaviour {

    public UILabel jw_name;
    public UILabel jw_count;
    public GameObject m_template;
    [HideInInspector]
    public List<GameObject> m_childs;
    [HideInInspector]
    public int totalHeight;
	void Start () {
	}
	
	void Update () {
	
	}

    public void SetInfo(GameObject m_obj,int jw,ArrayList mHzData)
    {
        Status mStatus = GameData.GetInstance().GetHuangZiStatus(jw);
        this.m_template.SetActive(false);
        this.jw_name.text = mStatus.statusName;
        if(mHzData.Count == 0)
        {
            this.jw_count.text = "（暂无）";
        }
        else
        {
            this.jw_count.text = "（" +mHzData.Count + "）";
        }
        int height = 60;
        float offX = this.m_template.transform.localPosition.x;
        float offY = this.m_template.transform.localPosition.y;
        float offZ = this.m_template.transform.localPosition.z;
        totalHeight = 0;
        for (int i = 0; i < m_childs.Count; i++)
        {
            Destroy(m_childs[i]);
        }
        m_childs.Clear();
        // Each entry of mHzData is unboxed as an int id. The clone is named after that id and
        // filled from the player's matching HuangZi.
        for (int i = 0; i < mHzData.Count; i++)
        {
            GameObject m_obja = Instantiate(m_template) as GameObject;
            m_obja.transform.parent = this.m_template.transform.parent;
            m_obja.transform.localScale = this.m_template.transform.localScale;
            m_obja.gameObject.name = "" + mHzData[i];
            HuangZi mChild = GameMain.GetInstance().Me.GetMyHuangZi((int)mHzData[i]);
            m_obja.transform.Find("head").GetComponent<UISprite>().spriteName = "" + mChild.sex + "_" + mChild.head_id;
            m_obja.transform.Find("txt_name").GetComponent<UILabel>().text = mChild.name;
            m_obja.transform.Find("txt_nengli").GetComponent<UILabel>().text = "能力 ：" + mChild.GetHuangZiAbility();
            Vector3 nowPs;
            nowPs = new Vector3();
            nowPs.x = offX;
            // Rows step down 60 units from the template's position. For example, row 2 sits at
            // template y − 120.
            nowPs.y = offY - i * height;
            nowPs.z = offZ;
            m_obja.gameObject.transform.localPosition = nowPs;

            m_obja.gameObject.SetActive(true);
            m_childs.Add(m_obja);
            totalHeight += 60;
        }
        Vector3 boxPs;
        boxPs = new Vector3();
        boxPs.x = m_obj.GetComponent<BoxCollider>().center.x;
        if (mHzData.Count == 0)
        {
            boxPs.y = 144;
        }
        else
        {
            // An empty group puts the collider centre at y 144. Otherwise it is 120 − (count − 1)
            // × 24, so three rows give 72.
            boxPs.y = 120 - (mHzData.Count - 1) * 24;

        }

        boxPs.z = m_obj.GetComponent<BoxCollider>().center.z;
        m_obj.GetComponent<BoxCollider>().center = boxPs;
    }
}
