/*
 * Shows one alliance member's role and daily and total spending in abbreviated units. Position 1
 * is shown as leader and every other value as member. Each amount goes through GetDanWei for its
 * power of ten and GetDanWeiToString for the unit. Amounts from 10^4 to 10^8 are always divided by
 * 10^4.
 */
using UnityEngine;

public class UiSlotQjXiangQing : MonoBehaviour {
	public UILabel m_name;
	public UILabel position;
	public UILabel todayConsume;
	public UILabel totalConsume;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SetInfo(lmMemberInfo mPlayer){
		m_name.text=mPlayer.memName;
		string tempName=string.Empty;
		if(mPlayer.position==1){
			tempName="盟主";
		}else{
			tempName="成员";
		}
		position.text="( "+tempName+" )";
		
		// Traces to: 123456 gives exponent 5, unit 万 and divisor 10^4, so "12万". 4500 gives
		// exponent 3 and "4千". 1 to 999 is forced to exponent 0, divisor 1 and no unit.
		int temp = GetDanWei(mPlayer.todayConsume);
		if(mPlayer.todayConsume>0 && mPlayer.todayConsume<1000){
			temp=0;
		}
		int tempValue = (int)(Mathf.Pow(10,temp));
		string tempStr = GetDanWeiToString(tempValue);
		if(temp>=4 && temp <=8){
			temp=4;
		}
		tempValue = (int)(Mathf.Pow(10,temp));
		int tempInt = mPlayer.todayConsume/tempValue;
		todayConsume.text=tempInt+tempStr;
		
		temp = GetDanWei(mPlayer.totalConsume);
		if(mPlayer.totalConsume>0 && mPlayer.totalConsume<1000){
			temp=0;
		}
		tempValue = (int)(Mathf.Pow(10,temp));
		tempStr = GetDanWeiToString(tempValue);
		if(temp>=4 && temp <=8){
			temp=4;
		}
		tempValue = (int)(Mathf.Pow(10,temp));
		tempInt= mPlayer.totalConsume/tempValue;
		totalConsume.text=tempInt+tempStr;
		
		//当且仅当 消费为0 时候才开始改变他的大小，否则会出现超出范围的情况
		if(mPlayer.totalConsume==0){
			totalConsume.text="0";
		}
		if(mPlayer.todayConsume==0){
			todayConsume.text="0";
		}
	}
	
	
   /// <summary>
   /// Starts at 10^3 and climbs until value/10^e is nonzero and value/10^(e+1) is zero, capped at
   /// 9. Below 1000 the first test never passes, so the loop runs to 9; that is why callers handle
   /// these values themselves.
   /// </summary>
   public int  GetDanWei(int value)
    {
	int temp = 3;
        while (true)
        {
            int result1 = value/(int)(Mathf.Pow(10,temp));
            int result2 = value/(int)(Mathf.Pow(10, temp + 1));
            if ((result1 != 0) && (result2 == 0))
                break;
            else
            {
                temp++;
                if(temp>9){
				temp=9;
				break;
			}
            }
        }
	return temp;
    }



    /// <summary>
    /// Truncates log10 of the divisor to pick the unit: 3 gives 千, 4 to 8 give 万, 9 gives 亿,
    /// anything else gives no unit.
    /// </summary>
    public string GetDanWeiToString(float value)
    {
	string tempStr=string.Empty;
    float temp = Mathf.Log10(value);
            switch ((int)temp)
            {
                case 3:
                    tempStr="千";
                    break;
                case 4:
                    tempStr="万";
                    break;
                case 5:
                    tempStr="万";
                    break;
                case 6:
                    tempStr="万";
                    break;
                case 7:
                    tempStr="万";
                    break;
                case 8:
                    tempStr="万";
                    break;
                case 9:
                    tempStr="亿";
                    break;
                default:
                    tempStr=string.Empty;
                    break;
            }
	return tempStr;
    }
}
