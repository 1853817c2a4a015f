/// <summary>
/// Enum data.
/// </summary>
public class EnumData {

	public enum HistoryDetailDisplayType { Point }

	public enum ShopType { Deposit }

	public enum PublishType { LANVEDORGames }

	public enum RevealCardStyle { SpreadPlayer }

	public enum GameWinnerType { NoWinner, PlayerWin }

	/// <summary>
	/// HistorySummary picks its sprite by these values, so sprite lists follow this order, starting
	/// with NoWinner at 0.
	/// </summary>
	public enum HistorySummaryType { NoWinner, OnePlayerWin, MultiplePlayerWin, DealerWin }
}
