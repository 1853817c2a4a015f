/// <summary>
/// An empty class; it declares no fields or methods.
/// </summary>
public class AduQPlayerData {
}
