/*
 * Customer entity that the repository adds, finds by user name and checks at login; its
 * data-annotation rules are enforced by Entity Framework validation and MVC model binding, and
 * each customer owns a set of orders.
 */
namespace AddTemplateToMVC4.Models
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    
    public class customer
    {
        public customer()
        {
            // Starts orders as an empty set, so a new customer can take orders before any are
            // loaded.
            this.orders = new HashSet<order>();
        }
    
        [Display(Name = "User Name")]
        [Required(ErrorMessage = "Enter User Name")]
        public string uname { get; set; }
        [Display(Name = "Passowrd")]
        [RegularExpression("^.{6,}$", ErrorMessage = "Not long enough! Mimum 6 digits")]
        [Required(ErrorMessage = "Enter Passowrd ")]
        public string passwd { get; set; }
        [Display(Name = "Name")]
        [Required(ErrorMessage = "Enter Name")]
        public string name { get; set; }
        [Required(ErrorMessage = "Enter Address")]
        [Display(Name = "Adress")]
        public string address { get; set; }
        [DataType(DataType.EmailAddress)]
        [Required]
        public string email { get; set; }
        [DataType(DataType.PhoneNumber)]
        [Required]
        public string cell { get; set; }
        public string gender { get; set; }
        [Display(Name = "Country")]
        [Required(ErrorMessage = "Enter country")]
        public string country { get; set; }
        [Required(ErrorMessage = "Enter City")]
        [Display(Name = "City")]
        public string city { get; set; }
    
        public virtual ICollection<order> orders { get; set; }
    }
}
