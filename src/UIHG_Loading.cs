/*
 * Splash panel that closes on its own: Update counts frames, and once more than 250 have passed,
 * Quick resets the counter and opens the harem main panel. Quick can also be called directly to
 * skip the wait.
 */
using UnityEngine;

public class UIHG_Loading : UIGamePanelBase
{
    public static UIHG_Loading Instance;
    public static GameObject loadingPanel;
    private int showTime = 0;
    private int MaxShowTime = 250;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        showTime++;
        if (showTime > MaxShowTime)
        {
            Quick();
        }
    }

    public override void Init()
    {
        Instance = this;
        loadingPanel = this.gameObject;
    }

    public override void OnActivePanel()
    {

    }

    public void Quick()
    {
        showTime = 0;
        UIMainMenu_HouGong.Instance.ActiveHGMainPanel();
    }
}
