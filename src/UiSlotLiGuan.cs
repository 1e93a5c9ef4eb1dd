/*
 * Shows either an empty slot or a busy slot with a FeiZi head and training countdown. Update takes
 * a second off startTime each time countDown passes 1, and redraws the label. At zero it stops and
 * asks the server for fresh info. AskAccelete prompts for a gold cost, and AskAcc checks gold
 * before sending the speed-up request.
 */
using UnityEngine;

public class UiSlotLiGuan : MonoBehaviour {

    public GameObject emptyPanel;
    public GameObject busyPanel;
    public GameObject btn_jiasu;
    public UILabel lab_time;
    public UISprite fzHead;

    private bool isShow;
    /// <summary>
    /// Remaining seconds, set by SetInfo and decremented by Update.
    /// </summary>
    private int startTime;
    private float countDown;
    private int second;
    private int minute;
    private int hour;
    private FeiZi mFeizi;
    private int consume;

    void Start () {
	}
	void Update () {
        if (isShow)
        {
            countDown += Time.deltaTime;
            if (countDown > 1)
            {
                countDown--;
                startTime--;
            }
            if (startTime <= 0)
            {
                startTime = 0;
                countDown = 0;
                isShow = false;
                ToServer.GetInstance().AskFindLiGuanInfo();
            }
            else
            {
                UpdateTime();
            }

            
        }

    }
    private void UpdateTime()
    {
        string s = string.Empty;
        string m = string.Empty;
        string h = string.Empty;
        string allTime = string.Empty;
        // Splits seconds into h:m:s. Each separator carries a leading zero below 10, so the text
        // starts with a colon. For example, 3725 gives ":01:02:05".
        hour = startTime / 3600;
        int temp = startTime % 3600;
        second = temp % 60;
        minute = temp / 60;
        if (hour < 10)
        {
            h = ":0" ;
        }
        else
        {
            h = ":";
        }
        if (minute < 10)
        {
            m = ":0";
        }
        else
        {
            m = ":";
        }
        if (second < 10)
        {
            s = ":0";
        }
        else
        {
            s = ":";
        }
        allTime = "( 正在训练 " + h + hour + m + minute + s + second + " )";
        this.lab_time.text = allTime;


    }
    public void SetInfo(int id,int time)
    {
        this.mFeizi = GameMain.GetInstance().Me.GetMyFeiZi(id);
        // A positive time shows the busy layout and starts the countdown. Zero or less only
        // switches to the empty panel.
        if (time > 0)
        {
            this.emptyPanel.SetActive(false);
            this.busyPanel.SetActive(true);
            this.btn_jiasu.SetActive(true);
            string[] mHead = mFeizi.headState.Split(',');
            UIManager.Instance.GetFeiZiHeadName("" + mFeizi.headId, int.Parse(mHead[0]));
            fzHead.atlas = UIManager.Instance.m_uiSprite.atlas;
            fzHead.spriteName = UIManager.Instance.m_uiSprite.spriteName;
            this.lab_time.gameObject.SetActive(true);
            this.startTime = time;
            isShow = true;
      }
        else
        {
            this.emptyPanel.SetActive(true);
            this.busyPanel.SetActive(false);
        }

    }

    public void AskAccelete()
    {
        // Simplifies to 10 − feiwei minutes. For example, feiwei 3 gives 7, so the cost is 70
        // gold. The cost is kept in consume for AskAcc.
        int allTime = mFeizi.feiwei + 2 * (mFeizi.feiwei - 5) * (-1);
        this.consume = allTime * 10;
        UIManager.Instance.ActiveMsgBox();
        FindObjectOfType<UIMsgTipBox>().SetGoldInfoToAccelete(allTime*10, string.Empty) ;
        UIEventListener.Get(FindObjectOfType<UIMsgTipBox>().btn_sure).onClick = AskAcc;
    }

    public void AskAcc(GameObject btn)
    {
        // The prompt is destroyed before the gold check, so a short balance shows a new message
        // box instead.
        Destroy(FindObjectOfType<UIMsgTipBox>().gameObject);
        if (GameMain.GetInstance().Me.m_Gold >= consume)
        {
            this.btn_jiasu.SetActive(false);
            ToServer.GetInstance().AskAccelerate(4, mFeizi.id);
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("元宝不足");
        }
    }
}
