/*
 * Shows the consecutive-login reward list. OnActivePanel writes the days logged in and the days
 * still left out of seven, then UpdateInfo matches one grid slot to each type-1 sign-in reward
 * row. Existing slots are reused, missing ones are cloned from the template, and surplus ones are
 * hidden.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class UIQD_LeiJi : UIGamePanelBase 
{

    public static UIQD_LeiJi Instance;
    public static GameObject ljPanel;

    public UILabel yidengCount;
    public UILabel shengyuCount;
    public GameObject m_template;

    List<GameObject> m_objs;

    void Start()
    {

    }


    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;

        ljPanel = gameObject;

        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        yidengCount.text = "" + GameMain.GetInstance().mInfo.lxlogin + "天";
        // The remaining count assumes a seven-day cycle. For example, lxlogin 3 shows 3 days done
        // and 4 days left.
        shengyuCount.text = "" + (7-GameMain.GetInstance().mInfo.lxlogin) + "天";
        UpdateInfo();
    }

    public void UpdateInfo() 
    {

        m_template.SetActive(false);

        List<QdAward> datas = GameData.GetInstance().GetQdAwardDataForType(1);
        // Reuse-then-extend keeps the grid at exactly one visible slot per row. New slots are
        // named after the row id.
        if (m_objs.Count <= datas.Count)
        {
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotLd>().SetInfo(datas[i]);
                m_objs[i].SetActive(true);
            }

            for (int i = m_objs.Count; i < datas.Count; i++)
            {
                GameObject item = UIManager.Instance.AddItem2Grid(m_template, true);
                item.gameObject.name = ""+datas[i].id;
                item.GetComponent<UiSlotLd>().SetInfo(datas[i]);
                m_objs.Add(item);
            }
        }
        else
        {
            for (int i = 0; i < datas.Count; i++)
            {
                m_objs[i].GetComponent<UiSlotLd>().SetInfo(datas[i]);
                m_objs[i].SetActive(true);
            }
            // Surplus slots are only hidden, not destroyed, so they can be reused by a later
            // refresh.
            for (int i = datas.Count; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
    }
}
