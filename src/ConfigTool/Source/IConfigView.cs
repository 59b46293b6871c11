/*
 * Lets the presenter colour tree nodes without depending on the form.
 */
namespace LANNOLOR.Amelia.Tools.ConfigTool
{
    public interface IConfigView
    {
        void SetTreeItemState( string parentNode, string node, bool isDefaultValue );
    }
}
