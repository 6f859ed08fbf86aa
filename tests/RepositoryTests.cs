/*
 * Tests the customer and admin repositories against a SQLite file that is rebuilt before each
 * test. xUnit creates a new instance of the class for every test, so the constructor deletes
 * shop.db and runs schema.sql again, leaving each test an empty database. Results are read back
 * through a new context, so the assertions see stored rows and not objects the saving context
 * still tracks.
 */
using System;
using System.Data.Common;
using System.Data.Entity.Validation;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using AddTemplateToMVC4.Models;
using Xunit;

public class RepositoryTests
{
    public RepositoryTests()
    {
        // The test is skipped, not failed, on other architectures.
        Assert.SkipUnless(RuntimeInformation.ProcessArchitecture == Architecture.X64, "System.Data.SQLite ships its native engine for x64 only");
        DbProviderFactories.RegisterFactory("System.Data.SQLite", SQLiteFactory.Instance);
        // Deleting a file that does not exist is not an error, so the first run also works.
        File.Delete("shop.db");
        using SQLiteConnection connection = new SQLiteConnection("data source=shop.db");
        connection.Open();
        using SQLiteCommand command = new SQLiteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")), connection);
        command.ExecuteNonQuery();
    }

    /// <summary>
    /// Fills every field except those a test changes, so a validation failure can only come from
    /// the changed ones.
    /// </summary>
    static customer Customer(string uname, string passwd) =>
        new customer { uname = uname, passwd = passwd, name = "Ann", address = "1 Mall Road", email = "ann@example.com", cell = "0300 1234567", country = "Pakistan", city = "Lahore" };

    [Fact]
    public void CustSaveStoresTheCustomer()
    {
        new customerRepository().custSave(Customer("ann", "secret1"));
        customer stored = new EADFinalProjectEntities().customers.Find("ann");
        Assert.Equal("Lahore", stored.city);
        // The test only checks that the plain password is not what gets stored.
        Assert.DoesNotContain("secret1", stored.passwd);
    }

    [Fact]
    public void CheckUNameTellsTakenFromFree()
    {
        customerRepository repository = new customerRepository();
        repository.custSave(Customer("ann", "secret1"));
        Assert.True(repository.checkUName("ann"));
        Assert.False(repository.checkUName("bob"));
    }

    [Fact]
    public void LoginTellsRightWrongAndUnknown()
    {
        customerRepository repository = new customerRepository();
        repository.custSave(Customer("ann", "secret1"));
        // The expected codes are 1 for a correct password, 2 for a wrong one and 3 for an unknown
        // user name.
        Assert.Equal(1, repository.login("ann", "secret1"));
        Assert.Equal(2, repository.login("ann", "secret2"));
        Assert.Equal(3, repository.login("bob", "secret1"));
    }

    [Fact]
    public void CustSaveRefusesWhatTheAnnotationsRefuse()
    {
        customer noCity = Customer("ann", "secret1");
        noCity.city = "";
        Assert.Throws<DbEntityValidationException>(() => new customerRepository().custSave(noCity));
        // A five-character password is below the six-character minimum and must be the only error.
        DbEntityValidationException e = Assert.Throws<DbEntityValidationException>(() => new customerRepository().custSave(Customer("bob", "short")));
        Assert.Equal("Not long enough! Mimum 6 digits", e.EntityValidationErrors.Single().ValidationErrors.Single().ErrorMessage);
        // Neither refused customer may reach the table.
        Assert.Empty(new EADFinalProjectEntities().customers);
    }

    [Fact]
    public void EditProductStoresTheNewFields()
    {
        EADFinalProjectEntities eD = new EADFinalProjectEntities();
        eD.products.Add(new product { pName = "jacket", type = "men", productQuantity = "5", unitPrice = "3000" });
        eD.SaveChanges();
        IAdminRepository admin = new adminRepository();
        // The new object carries no loaded state; the test expects the single existing row to take
        // all four values.
        admin.editProduct(new product { pName = "jacket", type = "women", productQuantity = "4", unitPrice = "2500" });
        product stored = new EADFinalProjectEntities().products.Single();
        Assert.Equal(("jacket", "women", "4", "2500"), (stored.pName, stored.type, stored.productQuantity, stored.unitPrice));
    }

    [Fact]
    public void OrderKeepsItsItemListsCustomerAndProducts()
    {
        new customerRepository().custSave(Customer("ann", "secret1"));
        EADFinalProjectEntities eD = new EADFinalProjectEntities();
        eD.products.Add(new product { pName = "jacket", unitPrice = "3000" });
        eD.products.Add(new product { pName = "shirt", unitPrice = "1000" });
        order o = new order { uname = "ann", date = new DateTime(2026, 12, 13) };
        o.itemLists.Add(new itemList { pName = "jacket", quantity = 1, totalPrice = 3000 });
        o.itemLists.Add(new itemList { pName = "shirt", quantity = 2, totalPrice = 2000 });
        eD.orders.Add(o);
        eD.SaveChanges();
        // orderId is set during SaveChanges.
        order stored = new EADFinalProjectEntities().orders.Find(o.orderId);
        // Reaching the customer and products through navigation properties checks that uname and
        // pName link to the stored rows, and sorting makes the check independent of row order.
        Assert.Equal("Lahore", stored.customer.city);
        Assert.Equal(new[] { "jacket 3000", "shirt 1000" }, stored.itemLists.Select(i => i.pName + " " + i.product.unitPrice).OrderBy(s => s));
    }
}
