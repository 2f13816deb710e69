namespace CDBurnerXP.Controls
{
    /// <summary>
    /// A control whose layout can be mirrored for right-to-left display.
    /// </summary>
    public interface IMirrorControl
    {
        bool Mirror { get; set; }
    }
}
