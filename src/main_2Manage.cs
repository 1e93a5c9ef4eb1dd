using UnityEngine;

/// <summary>
/// Page 1 of the main map. Init publishes the instance through the static fields.
/// </summary>
public class main_2Manage : UIGamePanelBase {

    #region Singleton
    public static main_2Manage Instance;
    public static GameObject Main_2_Panel;
    #endregion

    // Use this for initialization
    void Start()
    {

    }

    public override void Init()
    {
        main_2Manage.Instance = this;
        main_2Manage.Main_2_Panel = this.gameObject;
    }

    public override void OnActivePanel()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }
}
