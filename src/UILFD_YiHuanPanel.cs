/*
 * Lists married heirs from m_hzMarryInfoList as couple rows, reusing a pool of row objects.
 * Activation requests marriage data when UIManager.isClick is set, and otherwise shows a timeout
 * or loading tip. UpdateYiHunList fills rows in list order and names each row by hzid. It creates
 * rows when the pool is short and hides extras when the pool is long.
 */
using UnityEngine;
using System.Collections.Generic;


public class UILFD_YiHuanPanel : UIGamePanelBase
{
    public static UILFD_YiHuanPanel Instance;
    public static GameObject yihunPanel;

    public GameObject m_template;

    private List<GameObject> m_objs;

    private int yhCount;
    void Start()
    {

    }

    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        yihunPanel = gameObject;
        m_objs = new List<GameObject>();
    }
    public override void OnActivePanel()
    {
        if (UIManager.Instance.isClick)
        {
            ToServer.GetInstance().AskHuangziMarryInfo(1, true);
        }
        else
        {
            if (UIManager.Instance.isTimeOut)
            {
                // Clearing the timeout and setting isClick makes the next activation send the
                // request again.
                UIManager.Instance.isTimeOut = false;
                UIManager.Instance.isClick = true;
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("请求操时");
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");
            }
        }

        m_template.SetActive(false);
    }

    public void UpdateYiHunList()
    {

        yhCount = GameMain.GetInstance().Me.m_hzMarryInfoList.Count;
        // A pool exactly the size of the list takes this branch, refilling every row and creating
        // none. 4 rows and 2 entries go to the else branch, which refills rows 0-1 and hides rows
        // 2-3.
        if (m_objs.Count <= yhCount)
        {
            for (int i = 0; i < m_objs.Count; i++)
            {
                m_objs[i].gameObject.name = GameMain.GetInstance().Me.m_hzMarryInfoList[i].hzid.ToString();
                // Passes true, where the unmarried list passes false, along with the heir id.
                m_objs[i].GetComponent<UiSlotCouple>().SetInfo(true, GameMain.GetInstance().Me.m_hzMarryInfoList[i].hzid);
                m_objs[i].SetActive(true);
            }

            for (int i = m_objs.Count; i < GameMain.GetInstance().Me.m_hzMarryInfoList.Count; i++)
            {
                GameObject tmp = UIManager.Instance.AddItem2Grid(m_template,true);
                tmp.gameObject.name = GameMain.GetInstance().Me.m_hzMarryInfoList[i].hzid.ToString();
                tmp.GetComponent<UiSlotCouple>().SetInfo(true, GameMain.GetInstance().Me.m_hzMarryInfoList[i].hzid);
                m_objs.Add(tmp);
            }
        }
        else
        {
            for (int i = 0; i < GameMain.GetInstance().Me.m_hzMarryInfoList.Count; i++)
            {
                m_objs[i].gameObject.name = GameMain.GetInstance().Me.m_hzMarryInfoList[i].hzid.ToString();
                m_objs[i].GetComponent<UiSlotCouple>().SetInfo(true, GameMain.GetInstance().Me.m_hzMarryInfoList[i].hzid);
                m_objs[i].SetActive(true);
            }
            for (int i = GameMain.GetInstance().Me.m_hzMarryInfoList.Count; i < m_objs.Count; i++)
            {
                m_objs[i].SetActive(false);
            }
        }
        m_template.SetActive(false);

    }
}
