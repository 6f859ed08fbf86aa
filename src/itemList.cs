/*
 * One line of an order, linking that order to a product with a quantity and total price.
 */
namespace AddTemplateToMVC4.Models
{
    public class itemList
    {
        public int orderId { get; set; }
        public string pName { get; set; }
        public int quantity { get; set; }
        public int totalPrice { get; set; }
    
        public virtual order order { get; set; }
        public virtual product product { get; set; }
    }
}
