/*
 * Shows or hides the alliance management button, depending on the player's own position held by
 * UILM_MainPanel, each time the panel opens.
 */
using UnityEngine;

/// <summary>
/// 更多参数类
/// </summary>
public class UILM_MoreDetail : UIGamePanelBase
{
    public static UILM_MoreDetail Instance;
    public static GameObject mdPanel;
    public GameObject btn_lmManager;  
    void Start()
    {
    }
    void Update()
    {

    }
    public override void Init()
    {
        Instance = this;
        mdPanel = gameObject;
    }
    public override void OnActivePanel()
    {
        // Only positions 1 and 2 see the button.
        if (UILM_MainPanel.Instance.selfInfo.position == 1 || UILM_MainPanel.Instance.selfInfo.position == 2)
        {
            btn_lmManager.SetActive(true);
        }
        else
        {
            btn_lmManager.SetActive(false);
        }
        // Makes the parent grid re-lay out its children so no gap is left where the hidden button
        // was.
        btn_lmManager.transform.parent.GetComponent<UIGrid>().repositionNow = true;
    }
}
