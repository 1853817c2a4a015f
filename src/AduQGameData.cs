/// <summary>
/// Two zone flags, isBandar and isLive, both false by default.
/// </summary>
public class AduQGameData {

	public bool isBandar;

	public bool isLive;
}
