// Replaces the NGUI plug-in: UISlider, a progress bar (NGUI's slider adds only dragging to it).

public class UISlider : UIProgressBar
{
}
