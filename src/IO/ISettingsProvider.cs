namespace CDBurnerXP.IO
{
    /// <summary>
    /// A store of settings; the last element of a path names the value, the ones before it its
    /// groups.
    /// </summary>
    public interface ISettingsProvider
    {
        object GetValue(params string[] path);

        void SetValue(string value, params string[] path);
    }
}
