/*
 * Declares a delegate type that takes a long product id and an int quantity.
 */
using System.Windows.Forms;


namespace POS2_5.Sales
{
	public delegate void AddItemToCart(long productId, int qty);
}
