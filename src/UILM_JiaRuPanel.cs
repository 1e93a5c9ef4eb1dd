/*
 * Handles the join-a-league window, which covers querying a league by id, joining by id or with id
 * 0, creating a league, and a countdown tip. Buttons check the input text locally and send
 * requests through ToServer. SetSelectInfo fills the result labels from a LianMeng passed in by
 * the caller. startTime is a public field, and while it is nonzero Update counts it down and shows
 * the tip.
 */
using UnityEngine;

public class UILM_JiaRuPanel : UIGamePanelBase
{

    public static UILM_JiaRuPanel Instance;
    public static GameObject jiaruPanel;

    public GameObject chaxunPanel;
    public GameObject createPanel;
    public GameObject tipPanel;

    public UILabel lab_time;
    public UILabel select_lmID;
    public UILabel result_lmName;
    public UILabel result_level;
    public UILabel result_mengzhu;
    public UILabel result_memNum;
    public UILabel result_xuanyan;
    public GameObject resultPanel;

    //联盟创建
    public UILabel cre_lm_name;
    public UILabel cre_lm_xuanyan;
    /// <summary>
    /// Seconds left on the countdown; at 0 Update leaves the tip alone.
    /// </summary>
    [HideInInspector]
    public int startTime;
    /// <summary>
    /// Frame time collected toward the next whole second.
    /// </summary>
    float cont = 0;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (startTime != 0)
        {
            // Keeping the remainder after subtracting one second makes the countdown follow real
            // time even when frames are uneven.
            cont += Time.deltaTime;
            if (cont >= 1)
            {
                cont--;
                startTime--;
            }
            if (startTime != 0)
            {
                tipPanel.SetActive(true);
                // Hours are whole 3600-second blocks, and the remaining seconds feed the other two
                // fields.
                int Hour = startTime / 3600;
                int result = startTime % 3600;
                int Minute = result % 60;
                int Second = result / 60;
                string strH = string.Empty;
                string strM = string.Empty;
                string strS = string.Empty;
                if (Hour < 10)
                {
                    strH = ":0";
                }
                else
                {
                    strH = ":";
                }
                if (Second < 10)
                {
                    strS = ":0";
                }
                else
                {
                    strS = ":";
                }
                if (Minute < 10)
                {
                    strM = ":0";
                }
                else
                {
                    strM = ":";
                }

                lab_time.text = "剩余时间" + strH + Hour + strS + Second + strM + Minute;
            }
            else
            {
                // Once the count reaches zero the tip is hidden, and Update skips this block until
                // startTime is set again.
                tipPanel.SetActive(false);
            }
        }
    }

    public override void Init()
    {

        Instance = this;
        jiaruPanel = this.gameObject;
        
    }
    /// <summary>
    /// Hides the sub-pages, so the panel opens on its base view.
    /// </summary>
    public override void OnActivePanel()
    {

        tipPanel.SetActive(false);
        chaxunPanel.SetActive(false);
        createPanel.SetActive(false);

    }

    /// <summary>
    /// 打开创建联盟界面
    /// </summary>
    public void ActiveCreatePanel()
    { 
        createPanel.SetActive(true);
    }

    /// <summary>
    /// 打开查询界面
    /// </summary>
    public void ActiveSelectPanel()
    {
        chaxunPanel.SetActive(true);
        resultPanel.SetActive(false);
    }

    public void SetSelectInfo(LianMeng mLm)
    {
        result_level.text = ""+mLm.level;
        result_lmName.text = mLm.name;
        // Capacity here is (level + 1) × 10, so a level-2 league shows 30.
        int maxMemNum = (mLm.level + 1) * 10;
        result_memNum.text = mLm.memNum+"/"+ maxMemNum;
        result_mengzhu.text = mLm.mengzhuName;
        result_xuanyan.text = mLm.xuanyan;
    }

    /// <summary>
    /// 点击查询按钮 请求数据
    /// </summary>
    public void AskSelectLm()
    {
        // Input text must be an integer. Empty or non-numeric text shows a tip and no request
        // is sent.
        int id;
        if (!int.TryParse(select_lmID.transform.parent.GetComponent<UIInput>().value, out id))
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("请输入联盟ID");
            return;
        }
        ToServer.GetInstance().AskFindLMInfo(id);
    }

    /// <summary>
    /// 请求加入数据
    /// </summary>
    public void AskJoinLm()
    {
        // Uses the same integer check as AskSelectLm before the join request is sent.
        int id;
        if (!int.TryParse(select_lmID.transform.parent.GetComponent<UIInput>().value, out id))
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("请输入联盟ID");
            return;
        }
        ToServer.GetInstance().AskJoinLMInfo(id);
    }

    /// <summary>
    /// 随机加入联盟
    /// </summary>
    public void AskJoinLmOfRandom()
    {
        // Sends id 0 through the same join request used for a chosen league.
        ToServer.GetInstance().AskJoinLMInfo(0);
    }

    /// <summary>
    /// 创建联盟
    /// </summary>
    public void AskCreateLM()
    {
        // The name is checked before the declaration, so only the first empty field is reported.
        if (cre_lm_name.transform.parent.GetComponent<UIInput>().value.Equals(string.Empty))
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("请输入联盟名称");
        }
        else if (cre_lm_xuanyan.transform.parent.GetComponent<UIInput>().value.Equals(string.Empty))
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("请输入对外宣言");
        }
        else
        {
            // The 300 gold check happens on the client before anything is sent.
            if (GameMain.GetInstance().Me.m_Gold >= 300)
            {
                ToServer.GetInstance().AskCreateLM(cre_lm_name.transform.parent.GetComponent<UIInput>().value, cre_lm_xuanyan.transform.parent.GetComponent<UIInput>().value);
            }
            else 
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("元宝不足");
            }
            
        }
    }
}
