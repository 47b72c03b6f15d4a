namespace BrariZa.HistoryManagement
{
    /// <summary>
    /// Adds nothing to DxGPSHistory except setting m_ArchiveHistory.
    /// </summary>
    public class DxGPSHistoryArchive : DxGPSHistory
    {
        public DxGPSHistoryArchive()
        {
            // Runs after the base constructor, overriding any value it set.
            m_ArchiveHistory = true;
        }
    }
}
