using IdeaBlade.Persistence;

namespace POS2_5.Common
{
    /// <summary>
    /// The result of one of GlobalPM's saves: the persistence manager's SaveResult (null when the
    /// save did not run) and whether the network was gone when a save failed.
    /// </summary>
    public class SaveResultWrapper
    {
        public SaveResult SaveResult { get; set; }
        public bool ConnectionLostDurringSave { get; set; }
    }
}
