/*
 * Keeps the panel up for MaxShowTime (one) second, then resets its timer, deactivates itself and
 * calls UIYXD_LunZhanPanel.ShowResult(1); Update stops with the object, so each activation counts
 * from zero.
 */
using UnityEngine;

public class UIYXD_LZ_YanQing : UIGamePanelBase {
    public static UIYXD_LZ_YanQing Instance;
    public static GameObject yanqiangPanel;

    float conn;
    int  MaxShowTime = 1;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        conn += Time.deltaTime;
        if (conn >= MaxShowTime)
        {
            conn = 0;
            yanqiangPanel.SetActive(false);
            UIYXD_LunZhanPanel.Instance.ShowResult(1);
        }

    }

    public override void Init()
    {
        Instance = this;
        yanqiangPanel = gameObject;
    }

    public override void OnActivePanel() {
    }

}
