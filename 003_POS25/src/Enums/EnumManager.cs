namespace POS2_5.Enums
{
    public static class EnumManager
    {
        /// <summary>
        /// CompanyInfo.InvManagementOption: what selling more than is on hand does.
        /// </summary>
        public enum InventoryManagementOption
        {
            Block = 0,
            Warning = 1,
            None = 2
        }
    }
}
