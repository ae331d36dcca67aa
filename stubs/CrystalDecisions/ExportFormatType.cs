// Stands in for CrystalDecisions.Shared.ExportFormatType (the format the callers export to).
namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        PortableDocFormat = 5
    }
}
