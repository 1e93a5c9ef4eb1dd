/*
 * Drives the login screen: it reads account and password from the input fields, sends login or
 * create-player requests through ToServer, and switches between the account form, the character
 * creation form and the main panels. Init must run first, because it publishes the static Instance
 * and LoginPanel that other panels, such as the server list, use to write the chosen server name
 * back here. isShowAccount picks the login route: when true the form is read (or an SDK login
 * starts on one platform), and when false the credentials stored in GameMain are sent. ChooseSex
 * records the chosen gender in the private sex field, which AskStartGame checks before asking the
 * server to create a player.
 */
using UnityEngine;

public class loginManage : UIGamePanelBase
{
    public UILabel AccountLabel;
    public UILabel PassWordLabel;
    /// <summary>
    /// Copies of the last account and password sent from the form by AskLogin; Init resets both to
    /// empty.
    /// </summary>
    public string m_TempAccount;
    public string m_TempPassWord;

    #region Singleton
    public static GameObject LoginPanel;
    public static loginManage Instance;
    public GameObject[] m_choose;

    public GameObject createPlayerInfo;
    public GameObject accountPanel;
    public GameObject btn_start;
    /// <summary>
    /// When true, AskLogin reads the form and ShowAccountPanel shows it. When false, AskLogin
    /// resends GameMain's stored credentials and ShowAccountPanel shows the nickname, server and
    /// start buttons instead.
    /// </summary>
    [HideInInspector]
    public bool isShowAccount = true;
    public GameObject btn_select_server;

    public UILabel serverName;
    public UILabel nickName;
    #endregion
    private void Awake()
    {
    }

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
        // serverlistManage.ChooesServer writes through loginManage.Instance, so Init must run
        // before a server is chosen.
        loginManage.Instance = this;
        loginManage.LoginPanel = this.gameObject;
        m_TempAccount = string.Empty;
        m_TempPassWord = string.Empty;
    }

    public void AskLogin()
    {
        if (isShowAccount)
        {
            if (UIManager.PlatformID != (int)Platform.XIAOMI)
            {
                // Each label sits under its UIInput object, so the typed text is read from the
                // parent's UIInput. An empty account or password shows the message box and returns
                // before any request is sent.
                if (AccountLabel.transform.parent.GetComponent<UIInput>().value == string.Empty || PassWordLabel.transform.parent.GetComponent<UIInput>().value == string.Empty)
                {
                    Debug.Log("请输入帐号密码");
                    // The message box is activated first so FindObjectOfType, which skips inactive
                    // objects, can find the UIMsgTipBox.
                    UIManager.Instance.ActiveMsgBox();
                    GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("请输入帐号密码");
                    return;
                }
                ToServer.GetInstance().AskLogin(AccountLabel.transform.parent.GetComponent<UIInput>().value, PassWordLabel.transform.parent.GetComponent<UIInput>().value);
                // The stored copies are set only after the request is issued, and only on this
                // form path.
                m_TempAccount = AccountLabel.transform.parent.GetComponent<UIInput>().value;
                m_TempPassWord = PassWordLabel.transform.parent.GetComponent<UIInput>().value;
            }
            else if (UIManager.PlatformID == (int)Platform.XIAOMI)
            {
                // On this platform the SDK handles the login, so the form values are neither
                // checked nor stored.
                XiaoMi.instance.AskXiaoMiSDKLogin();
            }
        }
        else
        {
            ToServer.GetInstance().AskLogin(GameMain.GetInstance().m_Account, GameMain.GetInstance().m_PassWord);
        }
    }
    public override void OnActivePanel()
    {
        // Each activation pushes the label's current server name to UIManager.
        UIManager.Instance.current_server = serverName.text;
    }

    public void ActiveCreatePanel()
    {
        accountPanel.SetActive(false);
        createPlayerInfo.SetActive(true);
        // Resets every gender button to its unselected background, the same loop ChooseSex runs
        // before highlighting one.
        for (int i = 0; i < m_choose.Length; i++)
        {
            m_choose[i].transform.Find("Background").gameObject.SetActive(true);
            m_choose[i].transform.Find("Background_1").gameObject.SetActive(false);
        }
    }
    public void SwitchUI()
    {
        createPlayerInfo.SetActive(false);
        // Hides this panel and shows both main panels; their static Instance fields must already
        // be set by their own Init.
        this.gameObject.SetActive(false);
        mainManage.Instance.gameObject.SetActive(true);
        main_1Manage.Instance.gameObject.SetActive(true);
    }
    public void ActiveServerListPanel()
    {
        serverlistManage.Instance.Serverlist();
    }
    public void ShowAccountPanel()
    {
        createPlayerInfo.SetActive(false);
        // With the form shown, the server and start buttons stay hidden; on the SDK platform the
        // two inputs and their two captions are hidden as well.
        if (isShowAccount)
        {
            accountPanel.SetActive(true);
            if (UIManager.PlatformID == (int)Platform.XIAOMI)
            {
                AccountLabel.transform.parent.gameObject.SetActive(false);
                PassWordLabel.transform.parent.gameObject.SetActive(false);
                accountPanel.transform.Find("lbl_zhanghao").gameObject.SetActive(false);
                accountPanel.transform.Find("lbl_mima").gameObject.SetActive(false);
            }
            else
            {
                AccountLabel.transform.parent.gameObject.SetActive(true);
                PassWordLabel.transform.parent.gameObject.SetActive(true);
                accountPanel.transform.Find("lbl_zhanghao").gameObject.SetActive(true);
                accountPanel.transform.Find("lbl_mima").gameObject.SetActive(true);
            }
            btn_select_server.SetActive(false);
            btn_start.SetActive(false);
            nickName.gameObject.SetActive(false);
        }
        else
        {
            // Logged-in view: the form is hidden and the nickname label is built from the player
            // name held in GameMain.
            accountPanel.gameObject.SetActive(false);
            btn_select_server.SetActive(true);
            btn_start.SetActive(true);
            nickName.text = "昵称：" + GameMain.GetInstance().Me.m_PlayerName;
            nickName.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// -1 means no gender has been picked, and AskStartGame refuses to send while it stays -1. A
    /// button named btn_nan sets 1 and btn_nv sets 0; any other name keeps the previous value but
    /// is still highlighted.
    /// </summary>
    int sex = -1;
    public void ChooseSex(GameObject btn)
    {
        for (int i = 0; i < m_choose.Length; i++)
        {
            m_choose[i].transform.Find("Background").gameObject.SetActive(true);
            m_choose[i].transform.Find("Background_1").gameObject.SetActive(false);
        }
        if (btn.name == "btn_nan")
        {
            sex = 1;
        }
        else if (btn.name == "btn_nv")
        {
            sex = 0;
        }
        btn.transform.Find("Background").gameObject.SetActive(false);
        btn.transform.Find("Background_1").gameObject.SetActive(true);
    }

    public UILabel NameLabel;
    public void AskStartGame()
    {
        // Both a non-empty name and a chosen gender are needed before the create request goes out.
        if (NameLabel.transform.parent.GetComponent<UIInput>().value == string.Empty || sex == -1)
        {
            UIManager.Instance.ActiveMsgBox();
            GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("请输入昵称或选择性别");
            return;
        }
        ToServer.GetInstance().AskCreatePlayer(NameLabel.transform.parent.GetComponent<UIInput>().value, sex);
    }
    public void AskNameForRandom()
    {
        // Puts a name from GameData into the input, where it can still be edited before
        // AskStartGame reads it.
        string QuMing = GameData.GetInstance().GetQuMing();
        NameLabel.transform.parent.GetComponent<UIInput>().value = QuMing;
    }
    public void EnterGame()
    {
        // If UIManager.isClick is set, the main panel opens directly. Otherwise a loading message
        // shows, and only when isTimeOut is set is the flag cleared and the four data requests
        // sent again, so a second press before the next timeout only shows the message.
        if (UIManager.Instance.isClick)
        {
            UIManager.Instance.ActiveMainPanel();
            UIManager.Instance.ActiveJinLuanDian();
        }
        else
        {
            Debug.Log(UIManager.Instance.isTimeOut);
            if (UIManager.Instance.isTimeOut)
            {
                UIManager.Instance.isTimeOut = false;
                ToServer.GetInstance().AskNationalPower(0);
                ToServer.GetInstance().AskFeiziData(0);
                ToServer.GetInstance().AskDaChenData();
                // Builds the string "10|9|11|12" that is passed to AskUnLockInfo.
                string locck = 10 + "|" + 9 + "|" + 11 + "|" + 12;
                ToServer.GetInstance().AskUnLockInfo(0, locck, UIManager.isNextOpen);
            }
            UIManager.Instance.ActiveMsgBox();
            GameObject.FindObjectOfType<UIMsgTipBox>().SetInfo("正在加载数据");
        }
    }
}
