/*
 * Walks one customer and one product through a full cycle using the bank data context over the
 * configured MariaDB connection: insert both, record a purchase linking them, print the purchase
 * joined to customer and product, change the customer's address, then delete the customer, reading
 * the database back after each step.
 */
using System;
using System.Configuration;
using System.Linq;
using LinqToSql1;
using LinqToSql1.Stubs;

static class Program {
	static void Main() {
		using (var db = new BankDataContext(new StandInConnection(ConfigurationManager.ConnectionStrings["MariaDB"].ConnectionString))) {
			var customer = new customer { name = "Hosein", tell = "0912345678", adres = "Tehran" };
			var product = new kala { name_kala = "Notebook", gheymat = 12.5m, sherkat = "Pars" };
			db.customers.InsertOnSubmit(customer);
			db.kalas.InsertOnSubmit(product);
			db.SubmitChanges();
			// CusID and kala_ID are only filled in after SubmitChanges has run the inserts and
			// read back the generated keys.
			Console.WriteLine("Added customer CusID={0} and product kala_ID={1}", customer.CusID, product.kala_ID);

			// ExecuteCommand sends the {0}, {1} and {2} values as command parameters, so the new
			// IDs are never pasted into the SQL text.
			db.ExecuteCommand("INSERT INTO [dbo].[kharid]([cus_ID], [kala_ID], [tedad]) VALUES ({0}, {1}, {2})", customer.CusID, product.kala_ID, 3);
			var purchases = from h in db.kharids
							join c in db.customers on h.cus_ID equals c.CusID
							join k in db.kalas on h.kala_ID equals k.kala_ID
							select new { c.name, k.name_kala, k.gheymat, h.tedad };
			foreach (var p in purchases)
				Console.WriteLine("Purchase: {0} bought {1} x {2} at {3}", p.name, p.tedad, p.name_kala, p.gheymat);

			customer.adres = "Isfahan";
			db.SubmitChanges();
			// First sends a new query to the database, so the printed address shows what the edit
			// actually stored.
			Console.WriteLine("Edited: {0} now lives in {1}", customer.name, db.customers.First(c => c.CusID == customer.CusID).adres);

			db.customers.DeleteOnSubmit(customer);
			db.SubmitChanges();
			// Count runs after the delete has been submitted, so it is expected to print 0.
			Console.WriteLine("Deleted: customers with CusID={0}: {1}", customer.CusID, db.customers.Count(c => c.CusID == customer.CusID));
		}
	}
}
