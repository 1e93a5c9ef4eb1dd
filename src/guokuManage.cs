/*
 * A panel showing current and next-level storage limits for the grain and silver stores. Init
 * records the instance and its game object in static fields. Each time the panel is activated,
 * SetInfo looks up limits through GameMain.GetLimit for the current level and the level above. It
 * then writes the four results to their labels.
 */
using UnityEngine;

public class guokuManage : UIGamePanelBase
{

    public static guokuManage Instance;
    public static GameObject guokuPanel;

    public UILabel m_liangkuLimit;
    public UILabel m_yinkuLimit_next;//银库下一等级上限
    public UILabel m_liangkuLimit_next;//粮库下一等级上限
    public UILabel m_yinkuLimit;
    private int liangkuLimit;
    private int yinkuLimit;
    private int liangkuLimit_next;
    private int yinkuLimit_next;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        guokuPanel = this.gameObject;
    }

    public override void OnActivePanel()
    {
        SetInfo();
    }

    public void SetInfo()
    {
        liangkuLimit = GameMain.GetInstance().GetLimit(GameMain.GetInstance().Me.m_liangkuLevel);
        yinkuLimit = GameMain.GetInstance().GetLimit(GameMain.GetInstance().Me.m_yinkuLevel);
        // Next-level values pass the stored level plus one to the same GetLimit lookup, so a grain
        // store at level 3 shows the limits for levels 3 and 4.
        liangkuLimit_next = GameMain.GetInstance().GetLimit(1 + GameMain.GetInstance().Me.m_liangkuLevel);
        yinkuLimit_next = GameMain.GetInstance().GetLimit(1 + GameMain.GetInstance().Me.m_yinkuLevel);

        m_liangkuLimit.text = liangkuLimit.ToString();
        m_yinkuLimit_next.text = yinkuLimit_next.ToString();
        m_liangkuLimit_next.text = liangkuLimit_next.ToString();
        m_yinkuLimit.text = yinkuLimit.ToString();
    }
}
