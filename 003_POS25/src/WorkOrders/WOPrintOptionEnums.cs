/*
 * Declares a four-member enumeration; FullWODoc is zero and the default value.
 */
namespace POS2_5.WorkOrders
{
	public enum WOPrintOptionEnums
	{
		FullWODoc,
		WOItemTag,
		TechServiceRequest,
		WOChit,
	}
}
