/*
 * Hosts two child panels, lianxiPanel and pingdaoPanel, showing one at a time. Init registers the
 * static Instance and jiaoliuPanel and initialises both children.
 */
using UnityEngine;

public class UIMainMenu_JiaoLiu : UIGamePanelBase
{
    public static UIMainMenu_JiaoLiu Instance;
    public static GameObject jiaoliuPanel;
    public UIGamePanelBase lianxiPanel;

    public UIGamePanelBase pingdaoPanel;	

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

    public override void Init()
    {
        Instance = this;
        jiaoliuPanel = gameObject;
        lianxiPanel.Init();
        pingdaoPanel.Init();
    }

    /// <summary>
    /// Every activation resets to pingdaoPanel, whichever child was showing before.
    /// </summary>
    public override void OnActivePanel()
    {
        ActivePingDaoPanel();
       
    }

    public void ActiveLianXiPanel()
    {
        pingdaoPanel.gameObject.SetActive(false);
        lianxiPanel.gameObject.SetActive(true);
        lianxiPanel.OnActivePanel();
    }

    public void ActivePingDaoPanel()
    {
        lianxiPanel.gameObject.SetActive(false);
        pingdaoPanel.gameObject.SetActive(true);
        pingdaoPanel.OnActivePanel();
    }
}
