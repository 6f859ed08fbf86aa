/*
 * Registers customers and checks their credentials, opening a fresh context for each call.
 * Passwords are stored salted and hashed, and login rehashes the attempt with the stored salt to
 * compare.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Validation;
using System.Security.Cryptography;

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
            using EADFinalProjectEntities eD = new EADFinalProjectEntities();
                eD.customers.Add(ud);
            // Validation runs while the password is still plain text, so the six-character rule
            // judges what the user typed, not the hash.
            DbEntityValidationResult result = eD.Entry(ud).GetValidationResult();
            if (!result.IsValid) throw new DbEntityValidationException("Validation failed for one or more entities.", new[] { result });
            // A new random 16-byte salt per customer means two customers with equal passwords
            // store different values.
            ud.passwd = hashPasswd(ud.passwd, RandomNumberGenerator.GetBytes(16));
            eD.SaveChanges();

        }

        public bool checkUName(string uname)
        {
            bool chk;
            using EADFinalProjectEntities eD = new EADFinalProjectEntities();
            // Find searches by primary key, which the context maps to uname.
            customer c = eD.customers.Find(uname);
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

        /// <summary>
        /// Returns 1 for a match, 2 for a wrong password and 3 for an unknown user name.
        /// </summary>
        public int login(string uname, string pass)
        {
            using EADFinalProjectEntities eD = new EADFinalProjectEntities();
            customer c = eD.customers.Find(uname);
            if (c != null)
            {
                // The salt is the Base64 text before the colon; rehashing the attempt with it
                // reproduces the whole stored string only when the password matches.
                if (c.passwd.Equals(hashPasswd(pass, Convert.FromBase64String(c.passwd.Split(':')[0])))) return 1;
                else { return 2; }
            }
            else
            {
                return 3;
            }
        }

        // Stored as "salt:hash", both Base64, the hash PBKDF2-SHA256 of the password.
        private static string hashPasswd(string passwd, byte[] salt)
        {
            return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(Rfc2898DeriveBytes.Pbkdf2(passwd, salt, 100000, HashAlgorithmName.SHA256, 32));
        }

    }
}
