// Stand-in for Office's ribbon interfaces (Microsoft.Office.Core), with only the members the add-in uses.
namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonControl
    {
        string Id { get; }
    }
}
