/// <summary>
/// Position for AskAccelerate on the YouLi screen; doAccelerateResult answers 20 by asking the
/// stamina again.
/// </summary>
public enum PropType
{
    PT_Zhuanyun = 20,
}
