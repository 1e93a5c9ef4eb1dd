/*
 * Shows a memorial with its text, an icon and a name, and plays a short stamp sequence when it is
 * answered. SetZouZhangInfo fills the content from a zouzhang record and hides the stamp. Piyue
 * clones the yuxi template under the panel, sets isBegin and disables the button's collider.
 * Update waits until the clone no longer exists (a destroyed Unity object compares equal to null).
 * It then counts about one second of frame time with the stamp visible, closes the panel and
 * re-enables the button.
 */
using UnityEngine;

public class zouzhangManage : UIGamePanelBase
{
    #region Singleton
    public static zouzhangManage Instance;
    public static GameObject zouzhangPanel;
    #endregion

    public UILabel m_content;
    public UISprite m_head;
    public UILabel m_name;
    [HideInInspector]
    public GameObject newObj;
    public GameObject yingZhang;
    public GameObject btn_zz;
    public GameObject yuxi;
    private bool isBegin = false;
    private bool isEnd = false;

    /// <summary>
    /// Seconds counted in the end phase; reset to 0 when the panel closes.
    /// </summary>
    private float cont = 0f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (isBegin && newObj == null)
        {
            isBegin = false;
            isEnd = true;
        }
        if (isEnd)
        {
            cont += Time.deltaTime;
            // After one second the panel closes and the button accepts clicks again; the stamp
            // stays active until SetZouZhangInfo hides it for the next memorial.
            if (cont >= 1)
            {
                isEnd = false;
                cont = 0;
                zouzhangPanel.SetActive(false);
                btn_zz.GetComponent<BoxCollider>().enabled = true;
            }
            yingZhang.SetActive(true);
        }
    }

    public override void Init()
    {
        zouzhangManage.Instance = this;
        zouzhangManage.zouzhangPanel = this.gameObject;
    }

    public override void OnActivePanel()
    {

    }

    public void Piyue()
    {
        newObj = Instantiate(yuxi) as GameObject;
        newObj.transform.parent = zouzhangPanel.transform;
        newObj.transform.localScale = Vector3.one;
        newObj.transform.localPosition = new Vector3(-63, 0, 0);
        newObj.SetActive(true);
        isBegin = true;
        btn_zz.GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// 设置奏章内容
    /// </summary>
    /// <param name="mZouZhang"></param>
    public void SetZouZhangInfo(zouzhang mZouZhang)
    {
        string type = string.Empty; ;
        // Any type other than the two listed AttributeType values falls through to the third
        // label.
        if (mZouZhang.type == (int)AttributeType.AT_MONEY)
        {
            type = "银两";
        }
        else if (mZouZhang.type == (int)AttributeType.AT_RICE)
        {
            type = "粮食";
        }
        else
        {
            type = "士兵";
        }
        string value = string.Empty;
        // Positive values get a leading plus, negative ones carry their own minus sign from the
        // number, and 0 prints bare: 50 shows "+50" and -20 shows "-20".
        if (mZouZhang.value > 0)
        {
            value = "+";

        }
        else
        {
            value = string.Empty;
        }
        yingZhang.SetActive(false);
        m_content.text = mZouZhang.content + "\n" + type + " " + value + mZouZhang.value;
        m_head.spriteName = mZouZhang.icon_id.ToString();
        DaChen dc = GameData.GetInstance().GetDaChenInfo(mZouZhang.icon_id);
        // If no DaChen matches the icon id, the previous name stays on the label.
        if (dc != null)
        {
            m_name.text = dc.name;
        }
        yuxi.SetActive(true);
    }
}
