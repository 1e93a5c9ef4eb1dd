/*
 * Shows the palace-affairs main view for the selected hall. OnActivePanel turns gnObj and box back
 * on and writes a tip with the hall name and the pending count in taskCount. An index of 1, 2 or 3
 * picks the main, left or right hall wording; any other value leaves the previous tip text.
 */
using UnityEngine;

public class UIHG_JTD_MainPanel : UIGamePanelBase {
    public static UIHG_JTD_MainPanel instance;
    public static GameObject jtdMainPanel;

    [HideInInspector]
    public int index;
    /// <summary>
    /// Also gates delegation: UIHG_JiaoTaiDianPanel.ActiveWeiRenPanel shows a "done" message
    /// instead when this is 0 or less.
    /// </summary>
    [HideInInspector]
    public int taskCount;

    public GameObject gnObj;
    public GameObject box;
    public UILabel box_tip;
    #region --------Obj事件-------
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    #endregion
    #region --------UI逻辑-------

    public override void Init()
    {
        instance = this;
        jtdMainPanel = gameObject;
    }

    public override void OnActivePanel()
    {
        print("eeeee");
        // These are hidden by UIHG_JiaoTaiDianPanel.ActiveGongDouChoosePanel during a palace fight
        // and are restored here.
        gnObj.SetActive(true);
        box.SetActive(true);
     if(index==1){
            box_tip.text = "启禀皇上,正殿有" + taskCount + "件宫务尚未处理";
        }else if(index==2){
            box_tip.text = "启禀皇上,左侧殿有" + taskCount + "件宫务尚未处理";
        }else if(index==3){
            box_tip.text = "启禀皇上,右侧殿有" + taskCount + "件宫务尚未处理";
        }
    }
    #endregion
}
