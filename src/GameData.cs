using System.Collections.Generic;
using GameDataEditor;
/// <summary>
/// The game's data entries by key, starting with the data of car1.
/// </summary>
public class GameData
{
    Dictionary<string, object> entries = new Dictionary<string, object>();

    public GameData()
    {
        GDECarData car1 = new GDECarData();
        car1.nowwheel = new GDEItemData("wheel1", true);
        car1.borad_list.Add(new GDEItemData("board1", true));
        car1.borad_list.Add(new GDEItemData("board2", false));
        entries.Add("car1", car1);
    }
    // data is null when no entry of that type is stored under key.
    public bool TryGetCustom<T>(string key, out T data) where T : class
    {
        object entry;
        entries.TryGetValue(key, out entry);
        data = entry as T;
        return data != null;
    }
}
