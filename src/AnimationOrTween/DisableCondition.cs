namespace AnimationOrTween
{
	/// <summary>
	/// Actions taken when it's time to disable the game object.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Values mirror Direction: -1 goes with Reverse, 1 with Forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
