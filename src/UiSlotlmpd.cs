/*
 * Shows one alliance ranking row from a comma-separated string holding the name, power, level,
 * leader, member count and alliance ID. The rank is drawn with digit sprites, and the power is
 * scaled to a Chinese unit through GetDanWei and GetDanWeiToString. The member cap grows with
 * level. The join button shows only when the player has no alliance, and both buttons send the
 * stored alliance ID.
 */
using UnityEngine;

public class UiSlotlmpd : MonoBehaviour
{

    public UISprite xuhao;
    public UISprite xuhao_s;
    public UILabel mzName;
    public UILabel lmName;
    public UILabel lmNpValue;
    public UILabel lmMemberCount;
    public GameObject btn_enter;
    private int lmId;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetInfo(int index, string info)
    {
        string[] infoArray = info.Split(new char[] { ',' });
        string lmName = infoArray[0];
        int lmNp = int.Parse(infoArray[1]);
        int lmLevel = int.Parse(infoArray[2]);
        string mengzName = infoArray[3];
        int memberCount = int.Parse(infoArray[4]);
        lmId = int.Parse(infoArray[5]);

        // Ranks under 10 use one digit sprite. From 10 up, xuhao shows the units digit and xuhao_s
        // the tens, so 23 uses "3r" and "2r".
        if (index < 10)
        {
            xuhao.spriteName = index + "r";
            xuhao_s.gameObject.SetActive(false);
        }
        else
        {
            int ten = index / 10;
            int unit = index % 10;
            xuhao.spriteName = unit + "r";
            xuhao_s.spriteName = ten + "r";
            xuhao_s.gameObject.SetActive(true);
        }
        this.lmName.text = "[u]" + lmName + "[/u]" + "(lv." + lmLevel + ")";
        mzName.text = "盟主：" + mengzName;

        // The unit suffix comes from the full exponent, but the divisor is capped at 10^4 for
        // exponents 4 to 8. For example, 2,500,000 gives exponent 6, suffix "万" and value 250,
        // shown as "250万". Exponent 3 divides by 1000 with "千", so 4500 shows "4千".
        int danwei=GetDanWei(lmNp);
        int tempDanWei=(int)Mathf.Pow(10, danwei);
        string temp=		GetDanWeiToString(tempDanWei);
        if(danwei>=4 && danwei <=8)
            danwei =4;
        tempDanWei=(int)Mathf.Pow(10, danwei);
        int value=lmNp/tempDanWei;
        lmNpValue.text = "联盟总国力：" + value+temp;

        // The member cap is 10 plus 3 for each level above 1, so level 4 allows 19.
        int mlimit = (lmLevel - 1) * 3 + 10;
        lmMemberCount.text = "成员：" + memberCount + "/" + mlimit;
        btn_enter.SetActive(false);
        // An alliance ID of -1 or 0 counts as having no alliance, which is the only case where
        // joining is offered.
        if (UILM_MainPanel.Instance.myLm.id == -1 || UILM_MainPanel.Instance.myLm.id == 0)
        {
            btn_enter.SetActive(true);
        }
        print(UILM_MainPanel.Instance.myLm.id);
    }
    public void AskEnter()
    {
        ToServer.GetInstance().AskJoinLMInfo(lmId);
    }
    public void AskDetailInfo()
    {
        ToServer.GetInstance().AskLianMengDetailInfo(lmId);

    }
    #region 国力单位显示
    /// <summary>
    /// Starts at 10^3 and steps up until the value has exactly as many digits as that power.
    /// Results are capped at 8, so values of 10^9 or more return 8. Values under 1000 never match
    /// at any step and also climb to 8.
    /// </summary>
    public int GetDanWei(int value)
    {
        int danwei = 3;
        while (true)
        {
            int yushu1 = value / (int)Mathf.Pow(10, (float)danwei);
            int yushu2 = value / ((int)Mathf.Pow(10, (float)(danwei + 1)));
            if (yushu1 != 0 && yushu2 == 0)
            {
                break;
            }
            else
            {
                danwei++;
            }
            if (danwei > 8)
            {
                danwei = 8;
                break;
            }
        }
        return danwei;
    }

    /// <summary>
    /// Expects a power of ten and maps its exponent to a unit: 3 gives "千", 4 to 8 give "万" and 9
    /// gives "亿". Any other exponent gives an empty string.
    /// </summary>
    public string GetDanWeiToString(float value)
    {
        string temp=string.Empty;
        float danwei = Mathf.Log10(value);
        switch((int)danwei)
        {
            case 3:
                temp="千";
                break;
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
                temp="万";
                break;
                case 9:
                temp="亿";
                break;
            default:
                temp=string.Empty;
                    break;
        }
        return temp;
    }
    #endregion
}
