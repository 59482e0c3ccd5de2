namespace Match3
{
	/// <summary>
	/// One entry that an <see cref="ILeaderboardStore"/> keeps.
	/// </summary>
	public class LeaderboardEntry
	{
	}
}
