/*
 * Shows the storage caps of the liangku and yinku stores for the player's current levels, along
 * with the cap each would have one level higher, and lets the player ask to upgrade either store.
 * On each activation SetInfo turns each level into a cap through GameMain.GetLimit. A store whose
 * level equals the number of rows in m_Template_GuoKuData counts as maxed, so its next-cap label
 * and arrow are hidden. The two upgrade buttons only record which store was picked in type and
 * then open the select panel.
 */
using UnityEngine;

public class UIJLD_QZ_GuoKu : UIGamePanelBase {
    public UILabel m_liangkuLimit, m_yinkuLimit_next, m_liangkuLimit_next, m_yinkuLimit;
    private int liangkuLimit, yinkuLimit, liangkuLimit_next, yinkuLimit_next;
    public GameObject arrow_l, arrow_y;
    public static UIJLD_QZ_GuoKu Instance;
    public static GameObject guokuPanel;
    //0未选择上库
    [HideInInspector]
    public int type;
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
        guokuPanel = gameObject;
    }
    public override void OnActivePanel()
    {
        SetInfo();
    }

    public void SetInfo()
    {   
        
        liangkuLimit = GameMain.GetInstance().GetLimit(GameMain.GetInstance().Me.m_liangkuLevel);
        yinkuLimit = GameMain.GetInstance().GetLimit(GameMain.GetInstance().Me.m_yinkuLevel);
        m_liangkuLimit.text = liangkuLimit.ToString();
        m_yinkuLimit.text = yinkuLimit.ToString();
        // Example: with 10 template rows, level 10 hides the next-cap label and arrow, while level
        // 9 shows GetLimit(10) as the next cap.
        if (GameMain.GetInstance().Me.m_liangkuLevel == GameData.GetInstance().m_Template_GuoKuData.Count)
        {
            m_liangkuLimit_next.gameObject.SetActive(false);
            arrow_l.SetActive (false);
        }
        else
        {
            liangkuLimit_next = GameMain.GetInstance().GetLimit(1+GameMain.GetInstance().Me.m_liangkuLevel);
            m_liangkuLimit_next.text = liangkuLimit_next.ToString();
        }
        if (GameMain.GetInstance().Me.m_yinkuLevel == GameData.GetInstance().m_Template_GuoKuData.Count)
        {
            m_yinkuLimit_next.gameObject.SetActive(false);
            arrow_y.SetActive (false);
        }
        else
        {
            yinkuLimit_next = GameMain.GetInstance().GetLimit(1 + GameMain.GetInstance().Me.m_yinkuLevel);
            m_yinkuLimit_next.text = yinkuLimit_next.ToString();
        }
    }
    //仓库升级
    public void AskUpGuoku()
    {   
        // type stays 1 (liangku) or 2 (yinku) until the next request. It is public, so it can
        // still be read after the select panel opens.
        type = 1;
        UIManager.Instance.ActiveSelectPanel(19, 1);
    }
    public void AskUpYinku()
    {
        type = 2;
        UIManager.Instance.ActiveSelectPanel(19, 1);
        
    }

    /// <summary>
    /// Hides the parent of the clicked object, so the box holding the button closes, not this
    /// panel.
    /// </summary>
    private void ClosePanel(GameObject obj)
    {
        obj.transform.parent.gameObject.SetActive(false);
    }
}
