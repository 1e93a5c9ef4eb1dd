using UnityEngine;

/// <summary>
/// Shows one building's level, per-level effect, total effect and upgrade cost, and sends an
/// upgrade request when points suffice.
/// </summary>
public class UiSlotJianZhu : MonoBehaviour {

    public UILabel Name;
    public UILabel Level;
    public UILabel Effect;
    public UILabel effectValue;
    public UILabel nextJiaCheng;
    public UILabel consume;
    private int conValue;
    private int jzlevel;
	void Start () {
	}
	
	void Update () {
	
	}
    public void SetInfo(int level,JianZhu mJz)
    {
        this.jzlevel = level;
        this.Name.text = mJz.name;
        this.Level.text = "(等级"+ level+")";
        this.Effect.text = mJz.effect;
        int currentValue = 0;
        string fuhao = string.Empty;
        // A value in (0, 1] is a fraction shown as a percent, so 0.05 shows "5%". Any other value
        // is truncated to an int with no sign.
        if (mJz.value > 0 && mJz.value <= 1)
        {
            float nowValue = mJz.value * 100;
            currentValue = (int)nowValue;
            fuhao = "%";
        }
        else
        {
            currentValue = (int)mJz.value;
            fuhao = string.Empty;
        }


        this.nextJiaCheng.text = "(下一级+" + currentValue + fuhao + ")";
        // Total effect is level times the per-level value. For example, level 4 at 5% shows "20%".
        currentValue = level * currentValue;
        effectValue.text = "" + currentValue + fuhao;
        // Cost depends on the ID band. IDs up to 3 cost 19+59L, 4–7 cost 39+118L, 8–9 cost
        // 99+299L. For example, ID 5 at level 3 costs 39+354 = 393.
        if(mJz.ID <= 3)
        {
            this.conValue = 19 + level * 59;
        }
        else if (mJz.ID > 3 && mJz.ID <= 7)
        {
            this.conValue = 39 + level * 118;
        }
        else if (mJz.ID > 7 && mJz.ID <= 9)
        {
            this.conValue = 99 + level * 299;
        }else
        {
            if(level != 0)
            {
                // For example, level 2 gives 198+1220+50 = 1468. Level 0 falls to the flat 198.
                this.conValue = 198 + 610 * level + 50 * (level-1);
            }
            else
            {
                this.conValue = 198;

            }
        }
        consume.text = "" + conValue;
    }

    public void AskUpLevel(GameObject button)
    {

       // Reads the cost back from the consume label of the button's parent slot, and the building
       // id from that parent's name. The parent must therefore be a slot that SetInfo has filled.
       int diaoValue = int.Parse( button.transform.parent.GetComponent<UiSlotJianZhu>().consume.text);
        if (diaoValue <= GameMain.GetInstance().Me.m_hgjifen)
        {
            // Levels 50 and above only show the limit message; no request is sent.
            if (this.jzlevel < 50)
            {
                ToServer.GetInstance().AskUpHGJianZhu(int.Parse(button.transform.parent.name));
            }
            else
            {
                UIManager.Instance.ActiveMsgBox();
                FindObjectOfType<UIMsgTipBox>().SetInfo("等级已达上限");
            }
        }
        else
        {
            UIManager.Instance.ActiveMsgBox();
            FindObjectOfType<UIMsgTipBox>().SetInfo("后宫积分不足");
        }

    }
}
