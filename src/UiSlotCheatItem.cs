/*
 * Fills one row with a name followed by a colon and a content text, stacks the content label under
 * the name and a divider line under the content, and stores the row's total height. Clicking the
 * row opens a shared function panel for that name, placed just below the row, unless the name is
 * the local player's own.
 */
using UnityEngine;

public class UiSlotCheatItem : MonoBehaviour 
{
	public UILabel m_name;
	public UILabel content;
	public GameObject line;
	string playerName;
	[HideInInspector]
	public int height;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	public void SetInfo(CheatInfo mCheat)
	{
		playerName = mCheat.name;
		m_name.text = mCheat.name+":";
		content.text = mCheat.content;

		float m_name_y = m_name.transform.localPosition.y;
		// Content sits its own height plus one unit below the name, e.g. name at y 0 with content
		// 40 high puts content at y -41.
		float content_y = m_name_y - content.height - 1;
		Vector3 vec_content = new Vector3(content.transform.localPosition.x,content_y,content.transform.localPosition.z);
		content.transform.localPosition = vec_content;
		
		float contentY = content.transform.localPosition.y;
		// Integer division on the height: continuing the example, -41 - 40/2 places the line at y
		// -61.
		float line_y = contentY - content.height/2;
		Vector3 vec_line = new Vector3(content.transform.localPosition.x,line_y,content.transform.localPosition.z);
		line.transform.localPosition = vec_line;
		
		height = m_name.height + content.height + line.GetComponent<UISprite>().height + 10;
	}
	public void ShowDetailPanel()
	{
		// playerName is only set by SetInfo, so SetInfo must run before this is clicked.
		if(playerName.Equals(GameMain.GetInstance().Me.m_PlayerName))
		{return;}
		UIJL_PingDao.Instance.objName = playerName;
		UIJL_PingDao.Instance.m_fuctionPanel.SetActive(true);
		
		print("yyy     "+gameObject.transform.localPosition.y);
		// The panel goes 115 units below this row's local y, keeping its own x and z.
		float temp = gameObject.transform.localPosition.y - 115;
		UIJL_PingDao.Instance.m_fuctionPanel.transform.localPosition = new Vector3(UIJL_PingDao.Instance.m_fuctionPanel.transform.localPosition.x,temp,UIJL_PingDao.Instance.m_fuctionPanel.transform.localPosition.z);
	}
}
