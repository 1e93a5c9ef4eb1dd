using UnityEngine;

/// <summary>
/// Forwards calls to the UISGLY_Feizi singleton, which must exist before either method runs.
/// </summary>
public class TagerFpz : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetHead()
    {
        UISGLY_Feizi.Instance.SetHead();
    }
    public void ShowBornPanel()
    {
        UISGLY_Feizi.Instance.ShowBornPanel();
    }
}
