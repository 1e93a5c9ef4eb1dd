/*
 * Shows the campaign map of cities and their levels. Callers fill LevelID, the highest open level,
 * along with m_UnlockInfoList and wjd. On activation SetInfo turns LevelID into a map index using
 * ten cities per country and draws that map. ToLeft and ToRight move tempMapId, and Update shows
 * the arrows by comparing tempMapId with curMapID. UpdateMap paints the level buttons: on the
 * current map by unlock state, and on any other map as cleared. mk1 and mk2 are the two steps of
 * the first-run guide.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIZFSJ_GuanKaPanel : UIGamePanelBase
{

    public static UIZFSJ_GuanKaPanel Instance;

    public static GameObject levelPanel;

    //地图上显示的部分
    public UILabel mapName;
    public UILabel bingli;
    public UILabel waijiaodian;
    //已解锁的关卡信息
    public struct UnlockInfo
    {
        public string m_ID;
        public int m_Completeness;
    }

    [HideInInspector]
    public List<UnlockInfo> m_UnlockInfoList;//已解锁的关卡信息

    //地图
    public GameObject[] m_mapList;
    //外交点
    [HideInInspector]
    public int wjd;
    //当前开放的最高关卡id
    [HideInInspector]
    public string LevelID;
    private int CurCountryId;//当前国家id
    private int CurCityId;//当前城池id
    private int CurLevelId;//当前关卡id
    /// <summary>
    /// Stays at -1 until SetInfo runs; Update does nothing while it is negative.
    /// </summary>
    private int curMapID = -1;//当前地图id
    private int tempMapId = -1;//临时显示的地图ID
    //新手指引
    public GameObject mk1;
    public GameObject mk2;
    //箭头
    public GameObject arr_r;
    public GameObject arr_l;
    //城镇府,朱府
    public GameObject btn_tfz;
    public GameObject btn_zf;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // On the current map only the left arrow shows (none on map 0); on an earlier map both
        // show (only the right one on map 0). When tempMapId is past curMapID, neither branch runs
        // and the arrows keep their state.
        if (curMapID >= 0)
        {
            if (curMapID == tempMapId)
            {
                arr_l.SetActive(true);
                arr_r.SetActive(false);
                if (tempMapId == 0)
                {
                    arr_l.SetActive(false);
                    arr_r.SetActive(false);
                }
            }
            else if (curMapID > tempMapId)
            {
                arr_l.SetActive(true);
                arr_r.SetActive(true);
                if (tempMapId == 0)
                {
                    arr_l.SetActive(false);
                    arr_r.SetActive(true);
                }
            }
        }
    }

    public override void Init()
    {
        Instance = this;
        levelPanel = gameObject;
        CurCountryId = -1;
        CurCityId = -1;
        CurLevelId = -1;
        m_UnlockInfoList = new List<UnlockInfo>();
    }

    public override void OnActivePanel()
    {
        SetInfo();
        ShowMk1();
    }

    /// <summary>
    /// 左移
    /// </summary>
    public void ToLeft()
    {
        tempMapId--;
        UpdateMap(tempMapId);
    }

    /// <summary>
    /// 右移
    /// </summary>
    public void ToRight()
    {
        tempMapId++;
        UpdateMap(tempMapId);
    }

    //新手指引1
    public void ShowMk1()
    {
        mk1.SetActive(false);
        mk2.SetActive(false);
        // The first guide step shows only on a first run and only before ClickOnZfsj has been set.
        if (!UIManager.Instance.ClickOnZfsj && UIManager.Instance.isFirst)
        {
            mk1.SetActive(true);
        }
    }

    //新手指引2
    public void ShowMk2()
    {
        mk1.SetActive(false);
        mk2.SetActive(true);
    }

    //关闭新手指引
    public void CloseMk()
    {
        mk2.SetActive(false);
        // Setting ClickOnZfsj keeps ShowMk1 from showing the guide again.
        UIManager.Instance.ClickOnZfsj = true;
    }

    //更新信息
    public void SetInfo()
    {
        CurCountryId = ZhengZhanLevelData.GetCountryIDFormIntactID(LevelID);
        CurCityId = ZhengZhanLevelData.GetCityIDFormIntactID(LevelID);
        btn_tfz.SetActive(true);
        btn_zf.SetActive(true);
        // Example: LevelID "2-3-5" gives country 2 and city 3, so the map index is 1 × 10 + 2 =
        // 12.
        curMapID = (CurCountryId - 1) * 10 + CurCityId - 1;
        tempMapId = curMapID;
        UpdateMap(curMapID);
        
        bingli.text = "兵力 ：" + GameMain.GetInstance().Me.m_nationalPower.m_solider.ToString();
        waijiaodian.text = "每日获得资源点 : " + wjd;

        //朱府
        btn_zf.GetComponent<UIButton>().normalSprite = "btn_zhufang3";
        btn_zf.GetComponent<UIButton>().pressedSprite = "btn_zhufang3";
        //外交战
        if (curMapID > 19)
        {
            btn_tfz.GetComponent<UIButton>().normalSprite = "btn_weijiaozhan2";
            btn_tfz.GetComponent<UIButton>().pressedSprite = "btn_weijiaozhan2";
        }
        else
        {
            btn_tfz.GetComponent<UIButton>().normalSprite = "btn_weijiaozhan11";
            btn_tfz.GetComponent<UIButton>().pressedSprite = "btn_weijiaozhan11";
        }
    }

    //更新城池地图
    public void UpdateMap(int mapID/*地图Id*/)
    {
        for (int i = 0; i < m_mapList.Length; ++i)
        {
            m_mapList[i].SetActive(false);
        }
        // Inverse of the SetInfo formula: map 12 becomes country 2, city 3, and the city name is
        // read from level "2-3-1".
        int countryID = mapID / 10 + 1;
        int cityID = mapID % 10 + 1;
        string str;
        str = countryID + "-" + cityID + "-" + 1;
        ZhengZhanLevelData data = GameData.GetInstance().GetZZLevelName(str);
        mapName.text = countryID + "-" + cityID.ToString() + "." + data.cityName;

        // m_mapList must have an entry at mapID; indices outside it throw.
        m_mapList[mapID].SetActive(true);
        if (mapID == curMapID)
        {
            for (int i = 0; i < m_mapList[mapID].transform.childCount; ++i)
            {
                // Only children that have a "Background" child count as level buttons, and their
                // names are parsed as level numbers.
                if (m_mapList[mapID].transform.GetChild(i).Find("Background") != null)
                {
                    //全部未开启的关卡
                    m_mapList[mapID].transform.GetChild(i).GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "zhandou_2";
                    // Buttons start as locked; a matching unlock entry switches them to open, and
                    // 100% completion switches them to cleared.
                    m_mapList[mapID].transform.GetChild(i).GetComponent<UIButton>().normalSprite = "zhandou_2";
                    m_mapList[mapID].transform.GetChild(i).GetComponent<UIButton>().pressedSprite = "zhandou_2";
                    for (int j = 0; j < m_UnlockInfoList.Count; ++j)
                    {
                        //开启的关卡                   
                        int levelID = ZhengZhanLevelData.GetLevelIDFormIntactID(m_UnlockInfoList[j].m_ID);
                        // Only the level part of each unlock id is compared with the button's
                        // name.
                        if (levelID == int.Parse(m_mapList[mapID].transform.GetChild(i).name))/*点的名称*/
                        {
                            m_mapList[mapID].transform.GetChild(i).GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "zhandou";
                            m_mapList[mapID].transform.GetChild(i).GetComponent<UIButton>().normalSprite = "zhandou";
                            m_mapList[mapID].transform.GetChild(i).GetComponent<UIButton>().pressedSprite = "zhandou_1";
                            if (m_UnlockInfoList[j].m_Completeness == 100)
                            {
                                //已攻破关卡
                                m_mapList[mapID].transform.GetChild(i).GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "jindu";
                                m_mapList[mapID].transform.GetChild(i).GetComponent<UIButton>().normalSprite = "jindu";
                                m_mapList[mapID].transform.GetChild(i).GetComponent<UIButton>().pressedSprite = "jindu";
                            }
                            break;
                        }
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < m_mapList[mapID].transform.childCount; ++i)
            {
                // On any map other than curMapID, every level button is shown as cleared.
                if (m_mapList[mapID].transform.GetChild(i).Find("Background") != null)
                {
                    //其他地图------都已经攻破
                    m_mapList[mapID].transform.GetChild(i).GetComponent<UIButton>().tweenTarget.GetComponent<UISprite>().spriteName = "jindu";
                    m_mapList[mapID].transform.GetChild(i).GetComponent<UIButton>().normalSprite = "jindu";
                    m_mapList[mapID].transform.GetChild(i).GetComponent<UIButton>().pressedSprite = "jindu";
                }
            }
        }
    }

    //请求朱府界面
    public void AskZhuFang()
    {
        // This only shows a message box; no request is made.
        UIManager.Instance.ActiveMsgBox();
        FindObjectOfType<UIMsgTipBox>().SetInfo("敬请期待");
    }

    public string GetCCid()
    {
        // Returns "country-city", for example "2-3", from the ids set by SetInfo.
        return "" + CurCountryId.ToString() + "-" + CurCityId.ToString();
    }

}
