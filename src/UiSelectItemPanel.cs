/*
 * Fills up to three UiSlotUseItem rows with the items that can pay for the action named by ps,
 * passing each item's held count and consume amount. Rows not used for that ps stay hidden. In
 * most cases item 108 with the player's gold is the gold option. ClosePanel destroys the whole
 * panel object.
 */
using UnityEngine;

public class UiSelectItemPanel : MonoBehaviour
{
    public GameObject item_1;
    public GameObject item_2;
    public GameObject item_3;

    void Start()
    {

    }

    void Update()
    {

    }

    public void SetInfo(int ps, int consume)
    {
        // All rows are hidden first, so a ps that matches no branch leaves the panel empty.
        item_1.SetActive(false);
        item_2.SetActive(false);
        item_3.SetActive(false);
        if (ps == 6)
        {
            item_1.SetActive(true);
            item_2.SetActive(true);
            item_3.SetActive(true);

            // For ps 6, the counts of items 30 and 41 come from UISSF_PeiYangPanel, and the gold
            // row uses a fixed cost of 9 instead of consume.
            item_1.GetComponent<UiSlotUseItem>().SetInfo(30, UISSF_PeiYangPanel.instance.hldNum, ps, consume);
            item_2.GetComponent<UiSlotUseItem>().SetInfo(41, UISSF_PeiYangPanel.instance.xhdNum, ps, consume);

            item_3.GetComponent<UiSlotUseItem>().SetInfo(108, GameMain.GetInstance().Me.m_Gold, ps, 9);
        }
        else if (ps == 23)
        {
            item_1.SetActive(true);
            item_2.SetActive(true);

            // For ps 23, both rows are items counted by UISSF_PeiYangPanel, with no gold row.
            item_1.GetComponent<UiSlotUseItem>().SetInfo(31, UISSF_PeiYangPanel.instance.tmNum, ps, consume);
            item_2.GetComponent<UiSlotUseItem>().SetInfo(32, UISSF_PeiYangPanel.instance.xlNum, ps, consume);
        }
        else if (ps == 19)
        {
            item_1.SetActive(true);
            item_2.SetActive(true);

            int num1 = GameMain.GetInstance().Me.GetNumOfProp(109);
            item_1.GetComponent<UiSlotUseItem>().SetInfo(109, num1, ps, consume);
        
            // The gold cost for ps 19 comes from the liangku level when the treasury type is 1,
            // otherwise from the yinku level; consume applies only to item 109.
            if (UIJLD_QZ_GuoKu.Instance.type == 1)
            {
                item_2.GetComponent<UiSlotUseItem>().SetInfo(108, GameMain.GetInstance().Me.m_Gold, ps, GameMain.GetInstance().GetGuoKuConsumeToUp(GameMain.GetInstance().Me.m_liangkuLevel));
            }
            else
            {
                item_2.GetComponent<UiSlotUseItem>().SetInfo(108, GameMain.GetInstance().Me.m_Gold, ps, GameMain.GetInstance().GetGuoKuConsumeToUp(GameMain.GetInstance().Me.m_yinkuLevel));
            }
        }
        else if (ps == 30)
        {
            item_1.SetActive(true);
            item_2.SetActive(true);

            int id = 0;
            // Chooses the prop by the target's juewei: 15, 16, 22 or 23 give item 43; 13, 14, 20
            // or 21 give item 44; any other value gives 45. For example, juewei 21 uses item 44 at
            // a cost of 1.
            if (UILFD_InfoList.Instance.targerObj.GetComponent<UiSlotTQInfo>().mHz.juewei == 15 || 
                UILFD_InfoList.Instance.targerObj.GetComponent<UiSlotTQInfo>().mHz.juewei == 16 || 
                UILFD_InfoList.Instance.targerObj.GetComponent<UiSlotTQInfo>().mHz.juewei == 22 ||
                UILFD_InfoList.Instance.targerObj.GetComponent<UiSlotTQInfo>().mHz.juewei == 23)
            {
                id = 43;
            }
            else if (UILFD_InfoList.Instance.targerObj.GetComponent<UiSlotTQInfo>().mHz.juewei == 14 || 
                UILFD_InfoList.Instance.targerObj.GetComponent<UiSlotTQInfo>().mHz.juewei == 13 ||
                UILFD_InfoList.Instance.targerObj.GetComponent<UiSlotTQInfo>().mHz.juewei == 21 ||
                UILFD_InfoList.Instance.targerObj.GetComponent<UiSlotTQInfo>().mHz.juewei == 20)
            {
                id = 44;
            }
            else
            {
                id = 45;
            }
            int num1 = GameMain.GetInstance().Me.GetNumOfProp(id);
            item_1.GetComponent<UiSlotUseItem>().SetInfo(id, num1, ps, 1);
            item_2.GetComponent<UiSlotUseItem>().SetInfo(108, GameMain.GetInstance().Me.m_Gold, ps, consume);
        }
        else if (ps == 8)
        {
            item_1.SetActive(true);
            item_2.SetActive(true);

            int num1 = GameMain.GetInstance().Me.GetNumOfProp(42);
            // For ps 8, prop 42 costs one piece, and gold costs consume.
            item_1.GetComponent<UiSlotUseItem>().SetInfo(42, num1, ps, 1);
            item_2.GetComponent<UiSlotUseItem>().SetInfo(108, GameMain.GetInstance().Me.m_Gold, ps, consume);
        }
        else if(ps==12)
        {
            item_1.SetActive(true);
            item_2.SetActive(true);

            int num1 = GameMain.GetInstance().Me.GetNumOfProp(28);
            // For ps 12, the same layout uses prop 28.
            item_1.GetComponent<UiSlotUseItem>().SetInfo(28, num1, ps, 1);
            item_2.GetComponent<UiSlotUseItem>().SetInfo(108, GameMain.GetInstance().Me.m_Gold, ps, consume);
        }
    }

    public void ClosePanel()
    {
        Destroy(this.gameObject);
    }
}
