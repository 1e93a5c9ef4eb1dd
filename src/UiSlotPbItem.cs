using UnityEngine;

public class UiSlotPbItem : MonoBehaviour {
	public UILabel m_name;
	public UILabel m_id;
	
	string mName;
	int mType;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// info is "name,number"; the name is kept for the removal request.
	/// </summary>
	public void SetInfo(string info,int type){
		string[] str = info.Split(',');
		mType = type;
		mName=str[0];
		m_name.text=str[0];
		m_id.text="编号："+str[1];
		
	}
	
	public void AskRemove(){
		ToServer.GetInstance().AskRemove(mType,mName);
	}
}
