/*
 * Fills a numbered task row for a FeiZi, choosing its tier label and reward from where index falls
 * among the maid counts. Each call adds the reward to UIHG_JTD_ChaYue.Instance.leijiValue, so
 * filling the same row twice counts it twice.
 */
using UnityEngine;

using Att;

public class UiSlotChaYue : MonoBehaviour
{
    public UILabel item_name;
    public UILabel taskDetail;
    public UILabel reward;
    public UILabel xuhao;


    void Start()
    {

    }

    void Update()
    {

    }

    public void SetInfo(int index,FeiZi mFeizi,int taskId)
    {
        Status info = GameData.GetInstance().GetFeiZiStatus(mFeizi.feiwei);
        xuhao.text =  index.ToString();
        item_name.text = mFeizi.name + "( " + info.statusName + " )";
        FeiZiTask task = GameData.GetInstance().GetFeiZiTaskInfo(taskId);
        // The ranges follow the maid counts: with maid_1_Num 2 and maid_2_Num 3, indexes 1 to 2
        // give +10, 3 to 5 give +25, and 6 or more give +60.
        if (index <= mFeizi.maid_1_Num)
        {
            taskDetail.text ="派遣宫女(百里挑一）" + task.detail;
            reward.text = "妃子势力 +10";
            UIHG_JTD_ChaYue.Instance.leijiValue += 10;
        }
        else if (index > mFeizi.maid_1_Num && index <= (mFeizi.maid_1_Num + mFeizi.maid_2_Num))
        {
            taskDetail.text = "派遣宫女(千里挑一）" + task.detail;
            reward.text = "妃子势力 +25";
            UIHG_JTD_ChaYue.Instance.leijiValue += 25;
        }
        else
        {
            taskDetail.text = "派遣宫女(万里挑一）" + task.detail;
            reward.text = "妃子势力 +60";
            UIHG_JTD_ChaYue.Instance.leijiValue += 60;
        }
    }
}
