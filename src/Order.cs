/*
 * Order placed by one customer, linked by uname, holding its item lines.
 */
namespace AddTemplateToMVC4.Models
{
    using System;
    using System.Collections.Generic;
    
    public class order
    {
        public order()
        {
            // Empty set, so items can be added before any are loaded.
            this.itemLists = new HashSet<itemList>();
        }
    
        public int orderId { get; set; }
        public string uname { get; set; }
        public System.DateTime date { get; set; }
    
        public virtual customer customer { get; set; }
        public virtual ICollection<itemList> itemLists { get; set; }
    }
}
