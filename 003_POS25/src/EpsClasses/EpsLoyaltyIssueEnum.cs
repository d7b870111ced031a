/*
 * Declares a three-member enumeration whose first member, Cancel, is zero and default.
 */
using System.Windows.Forms;

namespace POS2_5.EpsClasses
{
	public enum EpsLoyaltyIssueEnum
	{
		Cancel,
		ScanCard,
		Phone,
	}
}
