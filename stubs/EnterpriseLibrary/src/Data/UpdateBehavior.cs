// Stands in for Enterprise Library's UpdateBehavior (Data Access Application Block): the value 011 passes.
namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public enum UpdateBehavior
    {
        // The update stops at the first row that fails and throws.
        Standard,
        // All rows in one transaction: a failing row rolls back the rows before it.
        Transactional
    }
}
