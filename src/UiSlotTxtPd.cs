/*
 * Shows one ranking row. It holds a name and an encoded stage ID, which is split into chapter,
 * city and stage digits to look up the city name.
 */
using UnityEngine;

public class UiSlotTxtPd : MonoBehaviour 
{
    public UILabel xuhao;
    public UILabel m_name;
    public UILabel levelInfo;
    public UILabel levelID;
	// Use this for initialization
	void Start () 
    {
        
	}
	
	// Update is called once per frame
	void Update () 
    {
	    
	}
    /// <summary>
    /// int:xuhao  string:pd_item
    /// </summary>
    public void SetInfo(int index, string info)
    {
        string[] items = info.Split(new char[] { ',' });
        m_name.text = items[0];
        int _levelID = int.Parse(items[1]);
        xuhao.text = "" + index;

        // The ID packs the chapter in the thousands, the city in the hundreds and tens, and the
        // stage in the units. For example, 3125 gives chapter 3, city 12 and stage 5. It is looked
        // up as "3-12-5" and shown as "3-12." plus the city name.
        int level = _levelID / (1000);
        int _id = _levelID % (1000);
        int city = _id / 10;
        int sid = _id % 10;
        levelID.text = "" + sid;
        ZhengZhanLevelData mNameEquel = GameData.GetInstance().GetZZLevelName(level + "-" + city + "-" + sid);
        levelInfo.text = level + "-" + city.ToString() + "." + mNameEquel.cityName;
    }

}
