/// <summary>
/// Table name, with its blind and maximum blind as long values.
/// </summary>
public class AduQTableData {

	public string tableName;

	public long blind;

	public long maxBlind;
}
