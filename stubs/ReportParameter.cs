// Plain stand-in for Microsoft.Reporting.WebForms.ReportParameter, the report viewer's type, which NuGet
// does not serve. The project uses it only as the element type of a list property, so it holds nothing.
namespace Microsoft.Reporting.WebForms
{
    public class ReportParameter
    {
    }
}
