/*
 * On activation, gives each treasure slot its 1-based index through SetZhenBaoInfo. It then adds
 * up the numbers the slot writes into its jiacheng1 and jiacheng2 labels and shows the two totals,
 * the second one with a leading "+".
 */
using UnityEngine;

public class UIZBG_ZhenBao : UIGamePanelBase
{
    public static UIZBG_ZhenBao Instance;

    public static GameObject zhenbaoPanel;
    
    public GameObject[] m_zhenbaoPanels;
    
    public UILabel total_jc;
    public UILabel total_jc1;

    // Use this for initialization
    void Start () 
    {
        
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public override void Init()
    {
        Instance = this;
        zhenbaoPanel = gameObject;
    }

    public override void OnActivePanel()
    {
        SetInfo();
    }

    private void SetInfo()
    {
        int sum1 = 0;
        int sum2 = 0;
        for (int i = 0; i < m_zhenbaoPanels.Length; i++)
        {
            m_zhenbaoPanels[i].GetComponent<UiSlotZhenBao>().SetZhenBaoInfo(i + 1);
            // The labels are read right after SetZhenBaoInfo fills them; int.Parse throws on any
            // non-numeric text.
            sum1 += int.Parse(m_zhenbaoPanels[i].GetComponent<UiSlotZhenBao>().jiacheng1.text);
            sum2 += int.Parse(m_zhenbaoPanels[i].GetComponent<UiSlotZhenBao>().jiacheng2.text);
        }
        total_jc.text = "" + sum1;
        total_jc1.text = "+" + sum2;
    }

}
