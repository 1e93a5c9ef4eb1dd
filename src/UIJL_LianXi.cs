/*
 * Stores the panel's static instance and GameObject in Init; activation and the frame hooks do
 * nothing.
 */
using UnityEngine;

public class UIJL_LianXi : UIGamePanelBase
{
    public static UIJL_LianXi Instance;
    public static GameObject lxPanel;

    void Start()
    {

    }

    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        lxPanel = gameObject;
    }
    public override void OnActivePanel()
    {

    }
}
