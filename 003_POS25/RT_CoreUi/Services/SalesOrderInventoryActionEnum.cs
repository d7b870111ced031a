namespace RT_CoreUi.Services
{
    /// <summary>
    /// What a new sales order does with the store's stock (CompanyInfo.SOInventoryAction):
    /// nothing, or allocate every line. Any other value allocates only the lines marked to allocate.
    /// </summary>
    public enum SalesOrderInventoryActionEnum
    {
        DoNothing = 0,
        OnCreateAllocateItem = 1
    }
}
