/// <summary>
/// Declares no members, so instances hold nothing.
/// </summary>
public class AduQMailData {
}
