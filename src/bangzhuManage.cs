using UnityEngine;

public class bangzhuManage : UIGamePanelBase
{
	public static bangzhuManage Instance;
	public static GameObject helpPanel;
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	/// <summary>
	/// Init stores the singleton and panel object; Instance is null until Init runs.
	/// </summary>
	public override void Init ()
	{
		Instance = this;
		helpPanel = this.gameObject;
	}
	public override void OnActivePanel ()
	{
	}
	
}
