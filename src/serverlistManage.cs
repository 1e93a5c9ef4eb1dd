/*
 * Shows a server list. Choosing an entry copies the text of that button's child Label into the
 * login screen's server name and UIManager.current_server, then hides the list. Start calls Init
 * and hides the panel, so the static Instance exists once the object has started.
 */
using UnityEngine;

public class serverlistManage : UIGamePanelBase
{
    #region Singleton
    public static serverlistManage Instance;
    public static GameObject serverListPanel;
    #endregion

    // Use this for initialization
    void Start()
    {
        Init();
        ClosePanel();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void Init()
    {
        serverlistManage.Instance = this;
        serverlistManage.serverListPanel = this.gameObject;
    }

    public override void OnActivePanel()
    {

    }

    public void ClosePanel()
    {
        this.gameObject.SetActive(false);
    }

    public void Serverlist()
    {
        this.gameObject.SetActive(true);
    }

    public void ChooesServer(GameObject btn)
    {
        string str = btn.transform.Find("Label").GetComponent<UILabel>().text;
        loginManage.Instance.serverName.text = str;
        this.gameObject.SetActive(false);
        UIManager.Instance.current_server = str;
    }
}
