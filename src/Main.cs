/// <summary>
/// Holds the one copy of the game's data and the player's data.
/// </summary>
public class Main
{
    static Main instance;
    GameData gameData = new GameData();
    UserData userData = new UserData();

    public static Main Sington()
    {
        if (instance == null)
        {
            instance = new Main();
        }
        return instance;
    }
    public GameData GetGameDate()
    {
        return gameData;
    }
    public UserData GetUserData()
    {
        return userData;
    }
}
