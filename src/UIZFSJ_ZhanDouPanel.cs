/*
 * Plays a short battle animation by alternating two sprites, then passes the result to the screen
 * chosen by ps. For ps 1 and 2, it calls that screen's ShowWinPanel or ShowLosePanel and hides
 * itself on the same frame. For ps 3, it shows its own win or lose sprite, waits three seconds,
 * hides itself and sends a follow-up request. Update calls UpdateTime only while isPlay is true,
 * so a caller starts playback by setting ps and isPlay and activating the object. A winner of 0
 * counts as a win and any other value as a loss.
 */
using System;
using Att;

///战斗 ps 1 江山福本 2 讨伐榜 3血战沙场
public class UIZFSJ_ZhanDouPanel : UnityEngine.MonoBehaviour
{
    public UISprite win;
    public UISprite lose;
    public UISprite zd1;
    public UISprite zd2;
    public UnityEngine.GameObject face;


    [UnityEngine.HideInInspector]
    public int startTime = 10;
    /// <summary>
    /// Whole seconds to keep the ps 3 result on screen before hiding.
    /// </summary>
    private int reTime = 3;
    [UnityEngine.HideInInspector]
    public int winner;

    [UnityEngine.HideInInspector]
    public int ps = -1;
    [UnityEngine.HideInInspector]
    public bool isPlay;

    private float countDown;
    private float cnt;
    private int index = 0;
    private int delt = 0;
    private bool isEnd = false;
    [UnityEngine.HideInInspector]
    public float cndelt = 1.25f;
    private float reDown;

    /// <summary>
    /// Counts the flips; for ps 1 and 3, playback stops after the ninth flip or when either side's
    /// troops reach 0.
    /// </summary>
    private int attackCount = 0;

    void Start()
    {

    }

    void Update()
    {
        if (isPlay)
        {
            // Runs only on the frame playback stops, because isPlay is false from then on and this
            // block is skipped.
            if (UpdateTime() == false)
            {
                if (ps == 1)
                {
                    if (winner == 0)
                    {
                        UIMainMenu_JiangShiFuBen.Instance.ShowWinPanel();
                    }
                    else
                    {
                        UIMainMenu_JiangShiFuBen.Instance.ShowLosePanel();
                    }
                    this.gameObject.SetActive(false);
                }
                else if (ps == 2)
                {
                    if (winner == 0)
                    {
                        UIZFSJ_TaoFaBang.Instance.ShowWinPanel();
                    }
                    else
                    {
                        UIZFSJ_TaoFaBang.Instance.ShowLosePanel();
                    }
                    this.gameObject.SetActive(false);
                }
                else if (ps == 3)
                {
                    ShowZhanDouResult();
                }
            }
        }
        // isEnd is set only by ShowZhanDouResult; reDown collects frame time and each full second
        // takes one from reTime.
        if (isEnd)
        {
            reDown += UnityEngine.Time.deltaTime;
            if (reDown >= 1)
            {
                reDown -= 1;
                reTime--;
            }
            if (reTime <= 0)
            {
                reTime = 3;
                reDown = 0;
                this.gameObject.SetActive(false);
                isEnd = false;
                if (ps == 3)
                {
                    // With no soldiers left, it asks for level info; otherwise levelId "a-b-c" is
                    // split into three numbers, so "2-1-3" becomes AskLevelCompleteness(2, 1, 3).
                    if (GameMain.GetInstance().Me.m_nationalPower.m_solider == 0)
                    {
                        UIMainMenu_ZhengFuShiJie.Instance.AskLevelInfo();
                    }
                    else
                    {
                        UIZFSJ_AttackPanel uiss = UIZFSJ_AttackPanel.Instance;
                        string[] s1 = uiss.levelId.Split('-');
                        ToServer.GetInstance().AskLevelCompleteness(int.Parse(s1[0]), int.Parse(s1[1]), int.Parse(s1[2]));
                    }
                }
            }
        }
    }

    private void ShowZhanDouResult()
    {
        isEnd = true;
        if (winner == 0)
        {
            win.gameObject.SetActive(true);
            lose.gameObject.SetActive(false);
        }
        else
        {
            win.gameObject.SetActive(false);
            lose.gameObject.SetActive(true);
        }

        // For ps 3, the attack panel's gain info is also updated when the result appears.
        if (ps == 3)
        {
            UIZFSJ_AttackPanel.Instance.SetGainInfo();
            UIZFSJ_AttackPanel.Instance.TaggerShenji();
        }
    }

    /// <summary>
    /// Returns isPlay, which becomes false on the frame an end condition is met.
    /// </summary>
    private bool UpdateTime()
    {
        countDown += UnityEngine.Time.deltaTime;
        cnt += UnityEngine.Time.deltaTime;
        if (countDown > cndelt)
        {
            startTime--;
            countDown = countDown - 1.0f;
        }

        if (cnt > cndelt / 2.0f)
        {
            // delt flags a tick, and the branches below consume it so at most one flip happens per
            // tick.
            delt++;
            cnt = 0;
        }

        if (ps == 3)
        {
            if (UIZFSJ_AttackPanel.Instance.temp_mySolider == 0 || UIZFSJ_AttackPanel.Instance.temp_enemyCount == 0 || attackCount>8)
            {
                isPlay = false;
                attackCount = 0;
            }
            else if (delt > 0)
            {
                delt = 0;
                ShowZhanDou();
                // ShuaXue runs after odd-numbered flips (1, 3, 5, 7), so every other flip.
                if (attackCount % 2 != 0)
                {
                    UIZFSJ_AttackPanel.Instance.ShuaXue();
                }
            }
        }
        else if (ps == 1)
        {
            if (UIMainMenu_JiangShiFuBen.Instance.temp_enemyCount == 0 || UIMainMenu_JiangShiFuBen.Instance.temp_mySolider == 0 || attackCount>8)
            {
                startTime = 10;
                isPlay = false;
                countDown = 0;
                attackCount = 0;
            }
            else if (delt > 0)
            {
                delt = 0;
                ShowZhanDou();
                if (attackCount % 2 != 0)
                {
                    UIMainMenu_JiangShiFuBen.Instance.ShuaXue();
                }
            }
        }
        else
        {
            // Any ps other than 1 or 3 ends on time alone, when startTime reaches 0.
            if (startTime <= 0)
            {
                startTime = 10;
                isPlay = false;
                countDown = 0;
            }
            else if (delt > 0)
            {
                delt = 0;
                ShowZhanDou();
            }
        }
        return isPlay;
    }

    /// <summary>
    /// index records which sprite is visible, so each call swaps zd1 and zd2.
    /// </summary>
    private void ShowZhanDou()
    {
        attackCount++;
        if (index == 0)
        {
            zd1.gameObject.SetActive(false);
            zd2.gameObject.SetActive(true);
            index = 1;
        }
        else
        {
            zd2.gameObject.SetActive(false);
            zd1.gameObject.SetActive(true);
            index = 0;
        }
    }

}
