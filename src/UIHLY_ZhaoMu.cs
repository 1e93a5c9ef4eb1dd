/*
 * Fills a recruitment grid with officials from GetDaChenZMInfoForMingChen whose id is not yet
 * among the player's own officials. Each candidate gets one clone of the template, named by its
 * id. Later activations leave existing slots untouched, even after an official is recruited.
 */
using UnityEngine;
using System.Collections.Generic;
public class UIHLY_ZhaoMu : UIGamePanelBase
{
    public static UIHLY_ZhaoMu Instance;
    public static GameObject zhaomuPanel;

    public GameObject m_template;
    int m_count = 1;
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
        zhaomuPanel = this.gameObject;
    }

    public override void OnActivePanel()
    {
        UpdateDaChenList();
    }

    public void UpdateDaChenList()
    {
        int count = m_template.transform.parent.childCount;
        List<DaChen> clist = GameData.GetInstance().GetDaChenZMInfoForMingChen();
        // m_count starts at 1 and grows with each added slot; the list is filled only while the
        // grid holds no slot besides the template.
        if (count <= 1)
        {
            for (int i = 0; i < clist.Count; i++)
            {
                bool isFind = false;
                DaChen chen = clist[i];
                // Linear scan of the player's officials by id; any match marks the candidate as
                // already owned, and no slot is made for it.
                for (int j = 0; j < GameMain.GetInstance().Me.m_dachenList.Count; j++)
                {
                    DaChenInfo dcinfo = GameMain.GetInstance().Me.m_dachenList[j];
                    if (chen.id == (int)dcinfo.dachenid)
                    {
                        isFind = true;
                        break;
                    }
                }
                if (!isFind)
                {
                    m_count++;
                    GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                    obj.gameObject.name = chen.id.ToString();
                    obj.GetComponent<UiSlotDaChen_Zhaomu>().SetInfo(chen);
                }
            }
        }
        // Re-hidden after cloning so only the candidate slots are visible.
        m_template.SetActive(false);
    }
}
