/*
 * Checks whether the user name given as the first argument is taken, saves a sample customer with
 * the second argument as password if it is free, and then tries to log in. Validation refusals
 * from the save are printed, not rethrown, so the login attempt always runs.
 */
using System;
using System.Data.Common;
using System.Data.Entity.Validation;
using System.Data.SQLite;
using AddTemplateToMVC4.Models;

// Registers the SQLite provider under its invariant name so provider lookups by that name resolve.
DbProviderFactories.RegisterFactory("System.Data.SQLite", SQLiteFactory.Instance);
customerRepository repository = new customerRepository();
// Expects at least two command-line arguments.
string uname = args[0], passwd = args[1];
bool taken = repository.checkUName(uname);
Console.WriteLine("checkUName: " + taken);
if (!taken)
{
    try
    {
        repository.custSave(new customer { uname = uname, passwd = passwd, name = "Ann", address = "1 Mall Road", email = "ann@example.com", cell = "0300 1234567", gender = "F", country = "Pakistan", city = "Lahore" });
        Console.WriteLine("custSave: saved, checkUName: " + repository.checkUName(uname));
    }
    catch (DbEntityValidationException e)
    {
        // Errors are grouped per refused entity, each holding its own list of property errors.
        foreach (DbEntityValidationResult result in e.EntityValidationErrors)
            foreach (DbValidationError error in result.ValidationErrors)
                Console.WriteLine("custSave refused: " + error.ErrorMessage);
    }
}
Console.WriteLine("login: " + repository.login(uname, passwd));
