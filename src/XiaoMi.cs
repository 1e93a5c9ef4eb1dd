/*
 * Bridges to the current Android activity for login, recharge and Wi-Fi checks, and receives their
 * results as strings. Each request fetches UnityPlayer.currentActivity again into jc and jo, then
 * calls a named Java method. getXiaoMiSDKMessage, getXiaoMiPayMessage and CheckWifiResult parse
 * the results and forward them to loginManage, ToServer or a message box. Awake publishes the
 * instance statically.
 */
using UnityEngine;
public class XiaoMi : MonoBehaviour

{
    
    AndroidJavaClass jc;
    AndroidJavaObject jo;
    string[] SDKTempMessage;

    public static  XiaoMi instance;
    void Awake()
    {
        instance = this;
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    #region -----------------------------------------调用小米SDK方法------------------------------------------------ 

    #region 登录验证

    /// <summary>
    /// 请求小米SDK 执行登录验证
    /// </summary>
    public void AskXiaoMiSDKLogin() {
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("doOnLoginXiaoMi");
    }
    /// <summary>
    /// 请求小米SDK 充值
    /// </summary>
    public void AskReChargeToXm(int money)
    {
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Six strings in fixed order: amount, player name, server, VIP level, gold and player id;
        // the Java side reads them by position.
        string[] str = new string[]{
            money+"",
            GameMain.GetInstance().Me.m_PlayerName,
            UIManager.Instance.current_server,
            GameMain.GetInstance().Me.m_VipLevel+"",
            GameMain.GetInstance().Me.m_Gold+"",
            GameMain.GetInstance().Me.m_playerId+""
        };
        jo.Call("Recharge",str);
    }

    public void CheckWiFi()
    {
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("CheckWiFiState");
    }
    #endregion

    #endregion

    #region --------------------小米SDK各种回调方法--------------------- 


    /// <summary>
    /// //将小米SDK 登录验证执行结果返回给Unity
    /// </summary>
    /// <param name="msg">小米SDK返回给Unity的信息</param>
    public void getXiaoMiSDKMessage(string msg)
    {
        // Fields are separated by '|'. Field 0 is the status code; on success, field 1 is the
        // account and field 3 the password passed to AskLoginToSdk.
        SDKTempMessage = msg.Split('|');
        print("msg ==  "+SDKTempMessage[0]);
        switch (int.Parse(SDKTempMessage[0]))
        {
            case 0:  //登录成功
                loginManage.Instance.m_TempAccount = SDKTempMessage[1];
                loginManage.Instance.m_TempPassWord = SDKTempMessage[3];
                Debug.Log(loginManage.Instance.m_TempAccount + "  "+UIManager.PlatformID);
                ToServer.GetInstance().AskLoginToSdk(loginManage.Instance.m_TempAccount, loginManage.Instance.m_TempPassWord, UIManager.PlatformID);
                break;
            // Code -12 clears the stored credentials without a message box; any other non-zero
            // code also shows "login failed".
            case -12:
                print("登录返回：" + int.Parse(SDKTempMessage[0]));
                loginManage.Instance.m_TempAccount = string.Empty;
                loginManage.Instance.m_TempPassWord = string.Empty;
                break;
            default:
                print("未处理的错误信息："+msg);
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("登录失败");
                loginManage.Instance.m_TempAccount = string.Empty;
                loginManage.Instance.m_TempPassWord = string.Empty;
                break;
        }
    }
    /// <summary>
    ///     //将小米SDK 执行支付结果返回给Unity
    /// </summary>
    /// <param name="msg">小米SDK返回给Unity的信息</param>
    public void getXiaoMiPayMessage(string msg) {
        // Payment results are comma-separated. Code 0 forwards field 1 to AskRecharge, and other
        // codes are ignored.
        string[] SDKTempMessage = msg.Split(',');
        int result = int.Parse(SDKTempMessage[0]);
        switch (result) {
            case 0:
                // receive props
                ToServer.GetInstance().AskRecharge(SDKTempMessage[1]);
                break;
            default:
                break;
        }
    }


    public void CheckWifiResult(string msg)
    {
        // bool.Parse accepts "true" or "false" in any letter case and throws on anything else.
        bool result = bool.Parse(msg);
        if (!result)
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("推荐使用WLAN下载，检测到您当前WLAN还未打开或连接,无法进入游戏");
        }
    }
    #endregion
}
