/*
 * Shows two fields from a comma-separated string. The first field goes to value1 and is kept for
 * the join buttons.
 */
using UnityEngine;

public class UiSlotLabTwo : MonoBehaviour {

    public UILabel value1;
    public UILabel value2;
    private string temp;
    void Start () {
	}
	
	void Update () {
	
	}
    public void SetInfo(string str, int ps)
    {
        string[] values = str.Split(',');
        value1.text = values[0];
        temp = values[0];
        // With ps 1 the second field is a position code. Codes 1, 2 and 4 get their own labels,
        // and any other code gets the plain member label. With ps 2 the field is shown as is.
        if (ps == 1)
        {
            int value = int.Parse(values[1]);
            string str1 = string.Empty;
            if (value == 1)
            {
                str1 = "盟主";
            }
            else if (value == 2)
            {
                str1 = "副盟主";
            }
            else if (value == 4)
            {

                str1 = "精英";
            }
            else
            {
                str1 = "成员";
            }

            this.value2.text =str1;
        }
        else if(ps == 2)
        {
            this.value2.text = values[1];
        }
    }

    /// <summary>
    /// Sends the kept name with action 1; RefuseJoin sends action 2.
    /// </summary>
    public void ConfirmJoin()
    {
        ToServer.GetInstance().AskDoLmShenQingInfo(temp, 1);

    }

    public void RefuseJoin()
    {
        ToServer.GetInstance().AskDoLmShenQingInfo(temp, 2);
    }
}
