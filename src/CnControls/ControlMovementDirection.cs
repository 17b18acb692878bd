namespace CnControls
{
	/// <summary>
	/// Computed movement direction.
	/// </summary>
	[System.Flags]
	public enum ControlMovementDirection
	{
		/// <summary>
		/// Flag values; Both is 3, so either bit can be checked alone.
		/// </summary>
		Horizontal = 1,
		Vertical = 2,
		Both = Horizontal | Vertical
	}
}
