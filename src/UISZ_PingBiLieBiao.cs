/*
 * Shows a pooled list of string entries, one per row. Opening the panel hides the row template and
 * sends a request, and UpdateList rebuilds rows from m_infoList and type, which its caller sets
 * first.
 */
using UnityEngine;
using System.Collections.Generic;

public class UISZ_PingBiLieBiao : UIGamePanelBase {
	public static UISZ_PingBiLieBiao Instance;
	public static GameObject pbPanel;
	public GameObject m_template;
	List<GameObject> m_objs;
	[HideInInspector]
	public List<string> m_infoList;
	[HideInInspector]
	public int type;

	void Start () 
	{

	}
	
	void Update () 
	{
	
	}

    public override void Init()
    {
        Instance = this;
        pbPanel = this.gameObject;
        m_objs = new List<GameObject>();
        m_infoList = new List<string>();
    }
    public override void OnActivePanel()
    {
        m_template.SetActive(false);
        AskPbInfo();
    }
    #region 自定义方法

    public void AskPbInfo()
    {
        ToServer.GetInstance().AskMyPingBiData();
    }

    /// <summary>
    /// Shows a fixed message and sends no request.
    /// </summary>
    public void AskQJInfo()
    {
        UIManager.Instance.ActiveMsgBox();
        GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("暂无亲家信息");
    }

	public void UpdateList()
	{
		// Fewer rows than entries: refresh every row and create the rest; otherwise refresh one
		// row per entry and hide the surplus. Rows are named 1, 2, 3 and so on.
		if(m_objs.Count <= m_infoList.Count)
		{
			for(int i = 0; i < m_objs.Count; i++)
			{
                m_objs[i].GetComponent<UiSlotPbItem>().SetInfo(m_infoList[i], type);
                m_objs[i].gameObject.name = string.Empty + (i + 1);
                m_objs[i].SetActive(true);
			}
			
			for(int i = m_objs.Count; i < m_infoList.Count; i++)
			{
                GameObject item = UIManager.Instance.AddItem2Grid(m_template, true);
                item.gameObject.name = (i + 1).ToString();
                item.GetComponent<UiSlotPbItem>().SetInfo(m_infoList[i], type);
				m_objs.Add(item);
				
			}
		}
		else
		{
			for(int i = 0; i < m_infoList.Count; i++)
			{
				m_objs[i].GetComponent<UiSlotPbItem>().SetInfo(m_infoList[i], type);
                m_objs[i].gameObject.name = string.Empty + (i + 1);
                m_objs[i].SetActive(true);
			}
			
			for(int i = m_infoList.Count; i < m_objs.Count; i++)
			{
                m_objs[i].SetActive(false);
			}
		}
	}
    #endregion
}
