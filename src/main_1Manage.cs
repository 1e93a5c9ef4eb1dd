using UnityEngine;

/// <summary>
/// Page 0 of the main map. Init publishes the instance through the static fields.
/// </summary>
public class main_1Manage : UIGamePanelBase
{
    #region Singleton
    public static main_1Manage Instance;
    public static GameObject Main_1_Panel;
    #endregion

    // Use this for initialization
    void Start()
    {

    }

    public override void Init()
    {
        main_1Manage.Instance = this;
        main_1Manage.Main_1_Panel = this.gameObject;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void OnActivePanel()
    {

    }
}
