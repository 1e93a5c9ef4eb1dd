/*
 * Handlers that parse server JSON replies and refill panel lists. Each handler clears its target
 * list first, so a reply replaces the earlier data instead of adding to it. It then fills the list
 * from one array field of the reply.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using UnityEngine.SceneManagement;

public partial class GameMsgProcess : MonoBehaviour
{
    //打章信息
    private void doLmfbDaChenInfo(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        // The field holds JSON text itself, so it is parsed a second time to get the array.
        JsonData tempArr = JsonMapper.ToObject(jd["zdInfo"].ToString());

        UILM_FuBenPanel.Instance.m_dcInfo.Clear();
        for (int i = 0; i < tempArr.Count; i++)
        {
            // Each entry is a "first,second" text, so "3,120" gives m_First 3 and m_Second 120; a
            // part that is not a number makes int.Parse throw.
            string[] temp = tempArr[i].ToString().Split(',');
            PairData p = new PairData();
            p.m_First = int.Parse(temp[0]);
            p.m_Second = int.Parse(temp[1]);
            UILM_FuBenPanel.Instance.m_dcInfo.Add(p);
        }
    }
    //遗迹遍历-翅石经验和等级
    private void doChiShiInfoResult(string str)
    {
        JsonData jd = JsonMapper.ToObject(str);
        JsonData tempArr = JsonMapper.ToObject(jd["csAwardInfo"].ToString());
        UIYXD_RenMianPanel.Instance.infoPanel.GetComponent<UIYXD_InfoPanel>().m_infoList.Clear();
        for (int i = 0; i < tempArr.Count; i++)
        {
            string temp = tempArr[i].ToString();
            UIYXD_RenMianPanel.Instance.infoPanel.GetComponent<UIYXD_InfoPanel>().m_infoList.Add(temp);
        }
        // The panel is activated only after the list is refilled, so it opens with the new
        // entries.
        UIYXD_RenMianPanel.Instance.ActiveInfoPanel();
    }

    public void doSDK(String msg) { 
        if(!String.Empty.Equals(msg)) {
            
        }
    }
}
