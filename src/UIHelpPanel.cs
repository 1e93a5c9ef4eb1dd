/*
 * Shows one help page at a time. SetContent hides every entry of lab_content, then activates the
 * entry mapped from the code ps: for example, 7 shows entry 0 and 20 shows entry 10. Codes outside
 * the switch leave every entry hidden. ClosePanel destroys the panel's GameObject rather than
 * hiding it.
 */
using UnityEngine;

public class UIHelpPanel : MonoBehaviour {
	public GameObject[] lab_content;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void SetContent(int ps)
	{
		for (int i = 0; i < lab_content.Length; i++) {
			lab_content[i].SetActive(false);
		}
		switch (ps) {
		case 7:
				lab_content[0].SetActive(true);
				break;
			case 29:
				lab_content[1].SetActive(true);
				break;
			case 14:
				lab_content[2].SetActive(true);
				break;
			case 5:
				lab_content[3].SetActive(true);
				break;
			case 11:
				lab_content[4].SetActive(true);
				break;
			case 30:
				lab_content[5].SetActive(true);
				break;
			case 4:
				lab_content[6].SetActive(true);
				break;
			case 6:
				lab_content[7].SetActive(true);
				break;
			case 31:
				lab_content[8].SetActive(true);
				break;
			case 12:
				lab_content[9].SetActive(true);
				break;
			case 20:
				lab_content[10].SetActive(true);
				break;
		}
	}

	public void ClosePanel()
	{
		Destroy(this.gameObject);
	}
}
