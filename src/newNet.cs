/*
 * Requests mUri up to three times, queuing the first reply that is neither empty nor "{}". After
 * three failed tries it queues an ErrorCode 91 result instead, then removes this component.
 */
using UnityEngine;
using System.Collections;

public class newNet : MonoBehaviour {
	public string mUri;
 
	private int count = 0;
 
	IEnumerator Start() {
		WWW Data = null;
		while (true) {
			count ++;
			if(count>3) {
				count = 0;
				Net.GetInstance().m_MsgThread.EnResultQue("{\"ErrorCode\":\"91\"}");
				break;
			}
			Data = new WWW(mUri);
			yield return Data;
			if(!string.Empty.Equals(Data.text) && !"{}".Equals(Data.text)) {
				count = 0;
				Net.GetInstance().m_MsgThread.EnResultQue(Data.text);
				break;
			}
		}
		Destroy(this);
	}
 
	void Update () {
		
	}
}
