using UnityEngine;
/// <summary>
/// Info list panel fed by the same list, rank numbers starting at 1.
/// </summary>
public class UIJC_LFXX_FangSouInfo : UIGamePanelBase
{
    public static UIJC_LFXX_FangSouInfo Instance;
    public static GameObject fsInfoPanel;
    public GameObject m_template;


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
        fsInfoPanel = this.gameObject;
    }

    public override void OnActivePanel()
    {
        UpdateList();
    }

	//更新信息
    public void UpdateList()
    {
        int num = m_template.transform.parent.childCount - 1;
        // The template itself is not counted as a slot; existing slots are refreshed and new
        // slots are added for entries past those already shown.
        if (num < 0)
        {
            num = 0;
        }
        for (int i = 0; i < num && i < UIMainMenu_JiaoChang.Instance.m_list.Count; i++)
        {
            Transform slot = m_template.transform.parent.Find((i + 1).ToString());
            if (slot != null)
            {
                slot.GetComponent<UiSlotJCInfo>().SetInfo(1, i + 1, UIMainMenu_JiaoChang.Instance.m_list[i]);
            }
        }
        //首先 将每个额模板加入列表
        if (num < UIMainMenu_JiaoChang.Instance.m_list.Count)
        {
            for (int i = num; i < UIMainMenu_JiaoChang.Instance.m_list.Count;i++ )
            {
                GameObject obj = UIManager.Instance.AddItem2Grid(m_template, true);
                obj.gameObject.name = string.Empty + (i+1).ToString();
                obj.GetComponent<UiSlotJCInfo>().SetInfo(1, i+1, UIMainMenu_JiaoChang.Instance.m_list[i]);
            }
        }
        m_template.SetActive(false);
    }
}
