/*
 * Product keyed by name; quantity and unit price are held as strings, and one product can appear
 * in many item lines.
 */
namespace AddTemplateToMVC4.Models
{
    using System.Collections.Generic;
    
    public class product
    {
        public product()
        {
            this.itemLists = new HashSet<itemList>();
        }
    
        public string pName { get; set; }
        public string type { get; set; }
        public string productQuantity { get; set; }
        public string unitPrice { get; set; }
    
        public virtual ICollection<itemList> itemLists { get; set; }
    }
}
