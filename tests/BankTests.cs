/*
 * Runs xunit checks of the bank data context against MariaDB, each test opening its own contexts
 * so every step reads what the database actually stored. Helpers create a connection, open a
 * context and insert a customer. They cover the configured connection string, a caller's XML
 * mapping, create/read/update/delete for customers and products, edit rules and purchase joins.
 * The class also has a Main, which the settings test starts as a separate program.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Diagnostics;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using LinqToSql1;
using LinqToSql1.Stubs;
using Xunit;

public class BankTests {
	static StandInConnection Connect() => new StandInConnection(ConfigurationManager.ConnectionStrings["MariaDB"].ConnectionString);

	static BankDataContext Open() => new BankDataContext(Connect());

	/// <summary>
	/// The context is disposed before returning, so the caller gets a detached customer whose CusID
	/// already holds the database-generated key.
	/// </summary>
	static customer AddCustomer(string name, string adres = "Tehran") {
		using (var db = Open()) {
			var c = new customer { name = name, tell = "12345", adres = adres };
			db.customers.InsertOnSubmit(c);
			db.SubmitChanges();
			return c;
		}
	}

	// Mono's settings provider reads the entry program's config file, so the settings test runs this as a program.
	static void Main() {
		// With no arguments the context takes its connection string from the program's config
		// file, and that string is what the settings test reads from standard output.
		using (var db = new BankDataContext())
			Console.Write(db.Connection.ConnectionString);
	}

	[Fact]
	public void ContextTakesConfiguredConnectionString() {
		// Starts this test assembly under mono as a program so that Main above runs and prints the
		// configured string.
		var program = Process.Start(new ProcessStartInfo("mono", new Uri(typeof(BankTests).Assembly.CodeBase).LocalPath) { UseShellExecute = false, RedirectStandardOutput = true });
		Assert.Equal("Data Source=127.0.0.1;Initial Catalog=TestDB;Integrated Security=True", program.StandardOutput.ReadToEnd());
		using (var db = new BankDataContext("Data Source=other;Initial Catalog=TestDB"))
			Assert.Equal("Data Source=other;Initial Catalog=TestDB", db.Connection.ConnectionString);
	}

	[Fact]
	public void CallersMappingSourceIsUsed() {
		int id = AddCustomer("Ali", "Tabriz").CusID;
		// The mapping binds the adres column to the name member, so a customer added with adres
		// "Tabriz" reads back with name "Tabriz".
		var map = XmlMappingSource.FromXml("<Database Name='TestDB' xmlns='http://schemas.microsoft.com/linqtosql/mapping/2007'><Table Name='customers'><Type Name='LinqToSql1.customer'>" +
			"<Column Name='CusID' Member='CusID' IsPrimaryKey='true' IsDbGenerated='true'/><Column Name='adres' Member='name'/></Type></Table></Database>");
		using (var db = new BankDataContext(Connect(), map))
			Assert.Equal("Tabriz", db.customers.Single(c => c.CusID == id).name);
	}

	[Fact]
	public void CustomersAreAddedFoundEditedAndDeleted() {
		int first = AddCustomer("Reza").CusID, second = AddCustomer("Sara").CusID;
		// Keys are expected to be positive and to increase in insertion order.
		Assert.True(first > 0 && second > first);
		using (var db = Open()) {
			var found = db.customers.Where(c => c.CusID == first || c.CusID == second).OrderBy(c => c.CusID).ToList();
			Assert.Equal(new[] { "Reza", "Sara" }, found.Select(c => c.name));
			found[0].adres = "Shiraz";
			db.SubmitChanges();
		}
		using (var db = Open()) {
			var c = db.customers.First(x => x.CusID == first);
			Assert.Equal("Shiraz", c.adres);
			db.customers.DeleteOnSubmit(c);
			db.SubmitChanges();
		}
		using (var db = Open())
			Assert.Equal(new[] { second }, db.customers.Where(c => c.CusID == first || c.CusID == second).Select(c => c.CusID));
	}

	[Fact]
	public void CustomerEditRules() {
		int id = AddCustomer("Nima").CusID;
		using (var db = Open()) {
			var c = db.customers.Single(x => x.CusID == id);
			c.name = "Nima";
			// Assigning a value equal to the current one is not counted as a change, so the change
			// set holds no update.
			Assert.Empty(db.GetChangeSet().Updates);
			c.tell = "12345678901";
			// The test expects the database to reject this 11-character phone number when the
			// update is submitted.
			Assert.ThrowsAny<DbException>(() => db.SubmitChanges());
		}
		using (var a = Open())
		using (var b = Open()) {
			var seenByA = a.customers.Single(x => x.CusID == id);
			b.customers.Single(x => x.CusID == id).adres = "Yazd";
			b.SubmitChanges();
			seenByA.adres = "Qom";
			// Context a still holds the address it read before b's edit was committed, so a's
			// update detects that the row has changed and throws a conflict.
			Assert.Throws<ChangeConflictException>(() => a.SubmitChanges());
		}
	}

	[Fact]
	public void ProductsAreAddedRoundedEditedAndDeleted() {
		var pen = new kala { name_kala = "pen", gheymat = 12.5m, sherkat = "Bic" };
		var book = new kala { name_kala = "book", gheymat = 40m, sherkat = "Nashr" };
		using (var db = Open()) {
			db.kalas.InsertAllOnSubmit(new[] { pen, book });
			db.SubmitChanges();
		}
		Assert.NotEqual(pen.kala_ID, book.kala_ID);
		using (var db = Open()) {
			var p = db.kalas.Single(k => k.kala_ID == pen.kala_ID);
			// The price is stored as 12.5, and the test expects the database to return it rounded
			// to 13.
			Assert.Equal(13m, p.gheymat);
			p.sherkat = "Parker";
			db.SubmitChanges();
		}
		using (var db = Open()) {
			var p = db.kalas.Single(k => k.kala_ID == pen.kala_ID);
			Assert.Equal("Parker", p.sherkat);
			db.kalas.DeleteOnSubmit(p);
			db.SubmitChanges();
		}
		using (var db = Open())
			Assert.Equal(new[] { book.kala_ID }, db.kalas.Where(k => k.kala_ID == pen.kala_ID || k.kala_ID == book.kala_ID).Select(k => k.kala_ID));
	}

	[Fact]
	public void PurchasesAreJoinedToCustomersAndProducts() {
		int reza = AddCustomer("Reza").CusID, sara = AddCustomer("Sara").CusID;
		var tea = new kala { name_kala = "tea", gheymat = 5m };
		using (var db = Open()) {
			db.kalas.InsertOnSubmit(tea);
			db.SubmitChanges();
			db.ExecuteCommand("INSERT INTO [dbo].[kharid]([cus_ID], [kala_ID], [tedad]) VALUES ({0}, {1}, {2})", reza, tea.kala_ID, 2);
			db.ExecuteCommand("INSERT INTO [dbo].[kharid]([cus_ID], [kala_ID], [tedad]) VALUES ({0}, {1}, {2})", sara, tea.kala_ID, 3);
			var rows = (from h in db.kharids
						join c in db.customers on h.cus_ID equals c.CusID
						join k in db.kalas on h.kala_ID equals k.kala_ID
						where k.kala_ID == tea.kala_ID
						orderby h.tedad
						select new { c.name, k.name_kala, h.tedad }).ToList();
			// Anonymous types compare by value, so each expected row must have the same member
			// names and types, including tedad as int?.
			Assert.Equal(new[] { new { name = "Reza", name_kala = "tea", tedad = (int?)2 }, new { name = "Sara", name_kala = "tea", tedad = (int?)3 } }, rows);
			// The exception is expected from InsertOnSubmit itself, before anything is submitted.
			Assert.ThrowsAny<Exception>(() => db.kharids.InsertOnSubmit(new kharid()));
		}
	}
}
