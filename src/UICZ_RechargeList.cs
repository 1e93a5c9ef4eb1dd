/*
 * Builds the recharge list panel. Init publishes the instance and its GameObject through static
 * fields. Each activation clones one grid row per recharge template entry, names it by the entry
 * id and fills it, then hides the template.
 */
using UnityEngine;
public class UICZ_RechargeList : UIGamePanelBase {

    public static UICZ_RechargeList Instance;
    public static GameObject rechargePanel;
    public GameObject m_template;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public override void Init()
    {
        Instance = this;
        rechargePanel = gameObject;
     }

    public override void OnActivePanel()
    {
        UpdateRechargeList();
    }
   /// <summary>
   /// 更新充值列表
   /// </summary>
    public void UpdateRechargeList()
    {
        // Counts the template's siblings, minus the template itself. For example, with no rows yet
        // and 5 entries, all 5 rows are created.
        int activeItemCount = m_template.transform.parent.childCount - 1;

        if (activeItemCount < GameData.GetInstance().m_Template_RechargeData.Count)
        {
             for (int i = 0; i < GameData.GetInstance().m_Template_RechargeData.Count; i++)
             {
                  GameObject item = UIManager.Instance.AddItem2Grid(m_template,true);
                  item.gameObject.name = GameData.GetInstance().m_Template_RechargeData[i].id.ToString();
                  item.GetComponent<UiSlotRecharge>().SetInfo(GameData.GetInstance().m_Template_RechargeData[i]);
             }
        }
        m_template.SetActive(false);
    }

}
