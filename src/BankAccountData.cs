/// <summary>
/// An empty class that declares no members at all.
/// </summary>
public class BankAccountData {
}
