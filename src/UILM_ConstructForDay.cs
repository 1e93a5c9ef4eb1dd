/*
 * Shows the player's gold and national money on activation, and sends a construction request whose
 * index is the clicked button's parent name.
 */
using UnityEngine;


public class UILM_ConstructForDay : UIGamePanelBase
{
    public static UILM_ConstructForDay Instance;
    public static GameObject cfdPanel;

    public UILabel m_gold;
    public UILabel m_money;

    void Start()
    {


    }

    void Update()
    {

    }

    public override void Init()
    {
        Instance = this;
        cfdPanel = gameObject;
    }
    public override void OnActivePanel()
    {
        SetInfo();
    }


    public void SetInfo()
    {
        m_gold.text = string.Empty + GameMain.GetInstance().Me.m_Gold;
        m_money.text = string.Empty + GameMain.GetInstance().Me.m_nationalPower.m_money;

    }

    public void AskJianShe(GameObject btn)
    {

        // The parent's name must be an integer; otherwise int.Parse throws.
        int index = int.Parse(btn.transform.parent.name);
        ToServer.GetInstance().AskLMConstruct(index);

    }

}
