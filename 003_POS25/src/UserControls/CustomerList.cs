namespace POS2_5.UserControls
{
    /// <summary>
    /// The customer screen when the company lists customers without paging: the customer list
    /// with its Select, Add and Edit buttons.
    /// </summary>
    public class CustomerList : Customers.CustomerListWrapper
    {
        public CustomerList(bool allowWORecall) : base(allowWORecall)
        {
        }
    }
}
