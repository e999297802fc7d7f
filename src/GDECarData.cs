using System.Collections.Generic;
namespace GameDataEditor
{
    /// <summary>
    /// A car's saved data: the wheel it has on and its boards.
    /// </summary>
    public class GDECarData
    {
        public GDEItemData nowwheel;
        public List<GDEItemData> borad_list = new List<GDEItemData>();
    }
}
