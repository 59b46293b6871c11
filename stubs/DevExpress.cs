// Stand-in for DevExpress.XtraBars.Docking, which no package registry serves: the docking style
// that the Config Tool asks for.
namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// How a dock panel stands
    /// </summary>
    public enum DockingStyle
    {
        /// <summary>
        /// Only Float here; DevExpress also defines Top, Bottom, Left, Right and Fill.
        /// </summary>
        Float
    }
}
