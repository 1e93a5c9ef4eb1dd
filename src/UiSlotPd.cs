using UnityEngine;

public class UiSlotPd : MonoBehaviour {
	public UILabel xuhao;
	public UILabel m_name;
	public UILabel value;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// info is "name,value"; index is the rank shown.
	/// </summary>
	public void SetInfo(int index, string info){
		string[] str = info.Split(',');
		m_name.text=str[0];
		value.text=str[1];
		xuhao.text=""+index;
	}
}
