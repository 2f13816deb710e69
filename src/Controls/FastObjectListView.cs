namespace CDBurnerXP.Controls
{
    /// <summary>
    /// An ObjectListView in virtual mode: rows are made when they are shown.
    /// </summary>
    public class FastObjectListView : ObjectListView
    {
        public FastObjectListView()
        {
            VirtualMode = true;
        }
    }
}
