using UnityEngine;

/// <summary>
/// Expansion panel; Init only publishes the static handles.
/// </summary>
public class UIKuoJian_JTD : UIGamePanelBase
{
    public static UIKuoJian_JTD instance;
    public static GameObject kuojianPanel;

    void Start()
    {

    }

    void Update()
    {

    }

    public override void Init()
    {
        instance = this;
        kuojianPanel = gameObject;
    }
    public override void OnActivePanel()
    {

    }
}
