/*
 * Shows a greeting from one HuangZi taken from UIMainMenu_WangFuNeiYuan's m_hzList, and on close
 * removes that entry from the list. SetDetailInfo must run first, since it stores the id that
 * ClosePanel later matches.
 */
using UnityEngine;

public class UIDetail_QingAn : UIGamePanelBase {

    public static UIDetail_QingAn Instance;
    public static GameObject qingan;

    public UILabel huayu;
    public UISprite headIcon;//皇子头像
    public UISprite status;//内容（七哥哥，父王，儿媳）
    public UISprite propIcon;

    public UILabel hz_name;
    public UILabel propNum;

    private int hzId;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public override void Init()
    {
        Instance = this;
        qingan = gameObject;
    }

    public override void OnActivePanel()
    {

    }

    public void SetDetailInfo(int id, int propIconID)
    {
        // Linear search of m_hzList by id. The result is used without a null check, so the id must
        // be present in the list.
        HuangZi mHuangZi = null;
        for (int i = 0; i < UIMainMenu_WangFuNeiYuan.Instance.m_hzList.Count; i++)
        {
            if(id == UIMainMenu_WangFuNeiYuan.Instance.m_hzList[i].id)
            {
                mHuangZi = UIMainMenu_WangFuNeiYuan.Instance.m_hzList[i];
                break;
            }
        }
        hzId = id;

        propIcon.spriteName = "" + propIconID;
        // Relation codes 24 to 27 each pick a status sprite and a fixed greeting; any other code
        // leaves both as they were.
        if (mHuangZi.relation == 24)
        {
            status.spriteName = "age";
            huayu.text = "父皇安好，儿臣一直备受皇恩、丰衣足食，今寻得宝物献给父皇王以表小心";
        }
        else
            if (mHuangZi.relation == 25)
            {
                status.spriteName = "gege";
                huayu.text = "儿臣近来去南海为父皇祈福，愿父王鸿福齐天，大唐风调雨顺";
            }
            else
                if (mHuangZi.relation == 27)
                {
                    status.spriteName = "fujin";
                    huayu.text = "臣女恭祝圣上龙体康健，富敌四海，略备各国珍奇以表孝心，请父皇恩纳";
                }
                else
                    if (mHuangZi.relation == 26)
                    {
                        status.spriteName = "efu";
                        huayu.text = "岳父大人在上，臣婿游历。今日小旭金榜题名，定不负父皇栽培之恩";
                    }
        hz_name.text = mHuangZi.name;
        headIcon.spriteName = mHuangZi.sex.ToString() + "_" + mHuangZi.head_id.ToString();
    }

    /// <summary>
    /// Removes only the first entry whose id matches the one stored by SetDetailInfo, then hides
    /// the panel.
    /// </summary>
    public void ClosePanel()
    {
        for (int i = 0; i < UIMainMenu_WangFuNeiYuan.Instance.m_hzList.Count; i++)
        {
            if (hzId == UIMainMenu_WangFuNeiYuan.Instance.m_hzList[i].id)
            {
                UIMainMenu_WangFuNeiYuan.Instance.m_hzList.RemoveAt(i);
                break;
            }
        }
        gameObject.SetActive(false);
    }
}
