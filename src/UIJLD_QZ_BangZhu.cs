using UnityEngine;

/// <summary>
/// Help panel with no behaviour beyond registering its instance.
/// </summary>
public class UIJLD_QZ_BangZhu : UIGamePanelBase {
    public static UIJLD_QZ_BangZhu Instance;
    public static GameObject helpPanel;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public override void Init()
    {
        Instance = this;
        helpPanel = this.gameObject;
    }

    public override void OnActivePanel()
    {
    }



}
