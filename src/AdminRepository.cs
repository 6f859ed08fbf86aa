/*
 * Writes the changed fields of a product back to its stored row.
 */
using System.Data.Entity;

namespace AddTemplateToMVC4.Models
{
    public class adminRepository : IAdminRepository
    {
        public void editProduct(product p)
        {
            using EADFinalProjectEntities eD = new EADFinalProjectEntities();
            // Marking the detached product as Modified makes SaveChanges update its row by key
            // without loading it first.
            eD.Entry(p).State = EntityState.Modified;
            eD.SaveChanges();
        }
    }
}
