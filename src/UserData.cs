/// <summary>
/// The player's own data.
/// </summary>
public class UserData
{
    public int money;
}
