namespace AnimationOrTween
{
	/// <summary>
	/// Action to take if the game object was initially disabled.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// DoNothing is zero, so an unassigned field defaults to it.
		/// </summary>
		DoNothing = 0,
		EnableThenPlay = 1,
	}
}
