using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace AddTemplateToMVC4.Models
{
    public interface ICustomerRepository
    {
        void custSave(customer ud);
        bool checkUName(String uname);
        int login( String uname, String pass);
        
    }

    public class customerRepository : ICustomerRepository
    {
        public void custSave(customer ud)
        {
            EADFinalProjectEntities eD = new EADFinalProjectEntities();
                eD.customers.Add(ud);
            eD.SaveChanges();

        }

        public bool checkUName(string uname)
        {
            bool chk;
            EADFinalProjectEntities eD = new EADFinalProjectEntities();
            customer c = null;
            c = eD.customers.Find(uname);
            if (c != null)
                {
                    chk = true;
                }
                else
                {
                    chk = false;
                }
            
            return chk;
        }

        public int login(string uname, string pass)
        {
            EADFinalProjectEntities eD = new EADFinalProjectEntities();
            customer c = eD.customers.Find(uname);
            if (c != null)
            {
                if (c.passwd.Equals(pass)) return 1;
                else { return 2; }
            }
            else
            {
                return 3;
            }
        }

    }
}
