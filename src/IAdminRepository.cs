/*
 * Contract for administrative edits to an existing product record.
 */
using System.Web;

namespace AddTemplateToMVC4.Models
{
    public interface IAdminRepository
    {
        void editProduct(product p);
    }
}
