/*
 * Lists the synthesis recipes and shows the details of one chosen recipe. On activation it sends
 * AskProp(0) to the server, hides the info panel, and builds one slot per entry in
 * GameData.m_Systhesis. SetSysthesisInfo receives the clicked button and reads the target id from
 * its parent's name. It shows the target item and up to three materials as "held/required".
 * UpdateInfo and AskSysthesis reuse the targetObj and targetId stored by that call, so they depend
 * on SetSysthesisInfo having run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIZBG_Synthesis : UIGamePanelBase
{
    public static UIZBG_Synthesis Instance;

    public static GameObject synthesisPanel;

    public GameObject m_template;

    [HideInInspector]
    public List<GameObject> m_objs;

    //合成面板
    public GameObject InfoPanel;

    public UILabel targetName;
    public UISprite targetIcon;
    public UILabel targetDetail;
    public UILabel targetNum;
    public UISprite material_1_icon;
    public UILabel material_1_name;
    public UILabel material_1_count;
    public UISprite material_2_icon;
    public UILabel material_2_name;
    public UILabel material_2_count;
    public UISprite material_3_icon;
    public UILabel material_3_name;
    public UILabel material_3_count;

    private int targetId;
    private GameObject targetObj;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        synthesisPanel = gameObject;
        m_objs = new List<GameObject>();
    }

    public override void OnActivePanel()
    {
        ToServer.GetInstance().AskProp(0);
        InfoPanel.SetActive(false);
        UpdateItemList();
    }

    void UpdateItemList()
    {
        // Counts the template too, so childs - 1 is the number of slots already made.
        int childs = m_template.transform.parent.childCount;
        
        // When the slot count matches the recipe count, existing slots are only renamed and
        // refreshed. Otherwise slots are cloned for indices childs - 1 upward; for example, with
        // only the template present and 6 recipes, all 6 are created.
        if (childs - 1 == GameData.GetInstance().m_Systhesis.Count)
        {
            for (int i = 0; i < GameData.GetInstance().m_Systhesis.Count; i++)
            {
                // The slot name holds the sysID as decimal text; SetSysthesisInfo parses a parent
                // name back into an id with int.Parse.
                m_objs[i].gameObject.name = "" + GameData.GetInstance().m_Systhesis[i].sysID;
                m_objs[i].GetComponent<UiSlotSysthesis>().SetInfo(GameData.GetInstance().m_Systhesis[i].sysID);
            }
        }
        else
        {
            for (int i = childs - 1; i < GameData.GetInstance().m_Systhesis.Count; i++)
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.gameObject.name = "" + GameData.GetInstance().m_Systhesis[i].sysID;
                obj.GetComponent<UiSlotSysthesis>().SetInfo(GameData.GetInstance().m_Systhesis[i].sysID);
                m_objs.Add(obj);
            }
        }
        m_template.SetActive(false);
    }

    public void SetSysthesisInfo(GameObject btn)
    {
        InfoPanel.SetActive(true);
        // All three material icons start hidden so that only the materials a recipe actually uses
        // are shown.
        material_1_icon.gameObject.SetActive(false);
        material_2_icon.gameObject.SetActive(false);
        material_3_icon.gameObject.SetActive(false);

        targetObj = btn;
        // The id comes from the button's parent name; int.Parse throws if that name is not
        // numeric.
        targetId = int.Parse(btn.transform.parent.name);
        ItemInfo item = GameData.GetInstance().GetItemInfo(targetId);
        targetName.text = item.name;
        targetIcon.spriteName = "" + item.iconId;
        targetDetail.text = item.detail;
        // Shows how many of the target item the player already holds.
        targetNum.text = "" + GameMain.GetInstance().Me.GetNumOfProp(targetId);

        // With no recipe info, only the target item is shown and every material slot stays hidden.
        Systhesis info = GameData.GetInstance().GetSysthesisInfo(targetId);
        //材料
        if (info != null)
        {
            // A material string is "id,count", and "0,0" means the slot is unused. Id 0 is
            // compared against Me.m_Gold; for example, "0,500" shows "gold/500", while "12,3"
            // shows item 12's icon and name with "held/3".
            if (!info.marterial1.Equals("0,0"))
            {
                material_1_icon.gameObject.SetActive(true);
                string[] news = info.marterial1.Split(',');
                if (int.Parse(news[0]) == 0)
                {
                    material_1_icon.spriteName = "award_open";
                    material_1_name.text = "元宝";
                    material_1_count.text = GameMain.GetInstance().Me.m_Gold + "/" + news[1];
                }
                else
                {
                    ItemInfo meterial = GameData.GetInstance().GetItemInfo(int.Parse(news[0]));
                    material_1_icon.spriteName = "" + meterial.iconId;
                    int num = GameMain.GetInstance().Me.GetNumOfProp(int.Parse(news[0]));
                    material_1_name.text = meterial.name;
                    material_1_count.text = "" + num + "/" + news[1];
                }
            }
            if (!info.marterial2.Equals("0,0"))
            {
                material_2_icon.gameObject.SetActive(true);
                string[] news = info.marterial2.Split(',');
                if (int.Parse(news[0]) == 0)
                {
                    material_2_icon.spriteName = "award_open";
                    material_2_name.text = "元宝";
                    material_2_count.text = GameMain.GetInstance().Me.m_Gold + "/" + news[1];
                }
                else
                {
                    ItemInfo meterial = GameData.GetInstance().GetItemInfo(int.Parse(news[0]));
                    material_2_icon.spriteName = "" + meterial.iconId;
                    int num = GameMain.GetInstance().Me.GetNumOfProp(int.Parse(news[0]));
                    material_2_name.text = meterial.name;
                    material_2_count.text = "" + num + "/" + news[1];
                }
            }
            // The third slot is skipped whenever its text contains "0,0" anywhere, and its icon is
            // enabled only after its fields are filled.
            if (!info.marterial3.Contains("0,0"))
            {
                string[] news = info.marterial3.Split(',');
                if (int.Parse(news[0]) == 0)
                {
                    material_3_icon.spriteName = "award_open";
                    material_3_name.text = "元宝";
                    material_3_count.text = GameMain.GetInstance().Me.m_Gold + "/" + news[1];
                }
                else
                {
                    ItemInfo meterial = GameData.GetInstance().GetItemInfo(int.Parse(news[0]));
                    material_3_icon.spriteName = "" + meterial.iconId;
                    int num = GameMain.GetInstance().Me.GetNumOfProp(int.Parse(news[0]));
                    material_3_name.text = meterial.name;
                    material_3_count.text = "" + num + "/" + news[1];
                }
                material_3_icon.gameObject.SetActive(true);
            }
        }
    }

    //刷新合成面板材料
    public void UpdateInfo()
    {
        // Redraws the last chosen recipe so the material counts reflect the current holdings.
        SetSysthesisInfo(targetObj);
    }

    public void AskSysthesis()
    {
        // Requests synthesis of the item last shown by SetSysthesisInfo.
        ToServer.GetInstance().AskSysthesisProp(targetId);
    }

}
