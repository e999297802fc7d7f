namespace GameDataEditor
{
    /// <summary>
    /// An item of a car: the name of its resource and whether it is unlocked.
    /// </summary>
    public class GDEItemData
    {
        public string resouce;
        public bool isunlcok;
        public GDEItemData(string resouce, bool isunlcok)
        {
            this.resouce = resouce;
            this.isunlcok = isunlcok;
        }
    }
}
