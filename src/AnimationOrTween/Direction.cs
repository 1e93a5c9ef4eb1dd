namespace AnimationOrTween
{
	/// <summary>
	/// Play direction enum.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Reverse and Forward are opposite signs around Toggle at zero.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}
}
