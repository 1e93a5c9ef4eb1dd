/*
 * Counts down 5 whole seconds after OnActivePanel resets the counter, then asks the main menu to
 * show the garden. That call repeats every frame while this component stays enabled with the
 * counter at or below zero.
 */
using UnityEngine;


/// <summary>
/// 购买种植完成
/// </summary>
public class UIHG_YHY_FinishPanel : UIGamePanelBase
{
    public static UIHG_YHY_FinishPanel Instance;
    public static GameObject finishPanel;

    float showTime = 0;
    int startTime = 5;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        showTime += Time.deltaTime;
        if (showTime > 1)
        {
            // Subtracting one instead of zeroing keeps the leftover fraction, so a 1.02 s tick
            // carries 0.02 s into the next second.
            showTime -= 1;
            startTime -= 1;
        }

        if (startTime <= 0)
        {
            UIMainMenu_HouGong.Instance.ActiveYuHuaYuan();
        }
    }


    public override void Init()
    {
        Instance = this;
        finishPanel = this.gameObject;
    }


    public override void OnActivePanel()
    {
        showTime = 0;
        startTime = 5;
    }
}
