/// <summary>
/// One round's winner type, number of winners and detail text.
/// </summary>
public class HistoryData {

	public EnumData.GameWinnerType winStatus;

	public int totalWinner;

	public string winDetail;
}
