/// <summary>
/// Help text id for UIHelpPanel.SetContent; 20 is the YouLi screen (POSITION.YOULIJIANGSAN).
/// </summary>
public enum HelpType
{
    YunShiDesc = 20,
}
