/*
 * Base for UI panels: Init and OnActivePanel are empty virtual hooks that derived panels override.
 */
using UnityEngine;

public class UIGamePanelBase : MonoBehaviour 
{
    public UIGamePanelBase()
    {
    }

    void Start()
    {
    }

    void Update()
    {
    }

    virtual public void Init()
    {
    }

    virtual public void OnActivePanel()
    {
    }
}
