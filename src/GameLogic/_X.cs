namespace GameLogic
{
	/// <summary>
	/// Small condition helpers the room inventory panels write their checks with.
	/// </summary>
	public static class _X
	{
		public static bool True(bool bCondition)
		{
			return bCondition;
		}

		public static bool LessThan(int a, int b)
		{
			return a < b;
		}

		public static bool LargerThanEqual(int a, int b)
		{
			return a >= b;
		}
	}
}
