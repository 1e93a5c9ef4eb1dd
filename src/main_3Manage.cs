using UnityEngine;

/// <summary>
/// Page 2 of the main map. Init publishes the instance through the static fields.
/// </summary>
public class main_3Manage : UIGamePanelBase {

    #region Singleton
    public static main_3Manage Instance;
    public static GameObject Main_3_Panel;
    #endregion

    // Use this for initialization
    void Start()
    {

    }

    public override void Init()
    {
        main_3Manage.Instance = this;
        main_3Manage.Main_3_Panel = this.gameObject;
    }

    public override void OnActivePanel()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }
}
