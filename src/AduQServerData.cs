/// <summary>
/// Declares nothing, so an instance carries no data.
/// </summary>
public class AduQServerData {
}
