/*
 * Maps three tables of a SQL Server database to LINQ to SQL entity classes and exposes them
 * through one DataContext. Every context built with the shared static mapping source reads table
 * and column bindings from the attributes on customer, kala and kharid. The customer and kala
 * setters raise PropertyChanging before storing a value and PropertyChanged after it, so the
 * context can track edits and send updates on SubmitChanges. Their identity keys are generated by
 * the database and copied back after an insert.
 */
namespace LinqToSql1 {
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="TestDB")]
	public class BankDataContext : System.Data.Linq.DataContext {
		
		/// <summary>
		/// One AttributeMappingSource is shared by every instance built through the first three
		/// constructors, so they all reuse the same mapping model read from the attributes below.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new System.Data.Linq.Mapping.AttributeMappingSource();
		
    /// <summary>
    /// Reads the connection string from the TestDBConnectionString application setting, so changing
    /// that setting redirects every context built this way.
    /// </summary>
    public BankDataContext() : 
                base(global::LinqToSql1.Properties.Settings.Default.TestDBConnectionString, mappingSource) {
		}
		
    public BankDataContext(string connection) : 
                base(connection, mappingSource) {
		}
		
    public BankDataContext(System.Data.IDbConnection connection) : 
                base(connection, mappingSource) {
		}
		
    /// <summary>
    /// The mappingSource parameter hides the static field, so this overload and the next use the
    /// caller's mapping instead of the attribute-based one.
    /// </summary>
    public BankDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
                base(connection, mappingSource) {
		}
		
    public BankDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
                base(connection, mappingSource) {
		}
		
		public System.Data.Linq.Table<customer> customers {
			get {
				// GetTable hands back the context's table for the type; no SQL runs until a query
				// over it is enumerated or changes are submitted.
				return this.GetTable<customer>();
			}
		}
		
		public System.Data.Linq.Table<kala> kalas {
			get {
				return this.GetTable<kala>();
			}
		}
		
		public System.Data.Linq.Table<kharid> kharids {
			get {
				return this.GetTable<kharid>();
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.customers")]
	public class customer : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged {
		
		/// <summary>
		/// A single instance with an empty property name serves every changing notification, since
		/// the context only needs to know that the object is about to change, not which column.
		/// </summary>
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private string _name;

		private string _tell;
		
		private string _adres;
		
		private int _CusID;

		public customer() {
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="NVarChar(50)")]
		public string name {
			get {
				return this._name;
			}
			set {
				// Assigning the value the field already holds raises no events, so the context
				// records no change and SubmitChanges sends no update for it.
				if ((this._name != value)) {
					// The changing event must fire before the field is overwritten so the context
					// can keep the original values; raising it afterwards would lose them.
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		/// <summary>
		/// NChar(10) is fixed-length, so a shorter value such as "12345" is padded with spaces to
		/// ten characters when read back, and a longer one fails on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tell", DbType="NChar(10)")]
		public string tell {
			get {
				return this._tell;
			}
			set {
				if ((this._tell != value)) {
					this.SendPropertyChanging();
					this._tell = value;
					this.SendPropertyChanged("tell");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adres", DbType="NVarChar(50)")]
		public string adres {
			get {
				return this._adres;
			}
			set {
				if ((this._adres != value)) {
					this.SendPropertyChanging();
					this._adres = value;
					this.SendPropertyChanged("adres");
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means a value set here before inserting is not
		/// sent; after SubmitChanges the database's new identity value is written back into this
		/// property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CusID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CusID {
			get {
				return this._CusID;
			}
			set {
				if ((this._CusID != value)) {
					this.SendPropertyChanging();
					this._CusID = value;
					this.SendPropertyChanged("CusID");
				}
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.kala")]
	public class kala : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged {
		
		private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private string _name_kala;

		/// <summary>
		/// Decimal(18,0) keeps no fractional digits, so a price like 12.5 does not keep its .5 once
		/// stored.
		/// </summary>
		private global::System.Nullable<decimal> _gheymat;

		private int _kala_ID;

		private string _sherkat;
		
		public kala() {
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name_kala", DbType="NVarChar(50)")]
		public string name_kala {
			get {
				return this._name_kala;
			}
			set {
				if ((this._name_kala != value)) {
					this.SendPropertyChanging();
					this._name_kala = value;
					this.SendPropertyChanged("name_kala");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gheymat", DbType="Decimal(18,0)")]
		public global::System.Nullable<decimal> gheymat {
			get {
				return this._gheymat;
			}
			set {
				// The lifted inequality treats null as a value: null to 5 counts as a change, and
				// null to null does not.
				if ((this._gheymat != value)) {
					this.SendPropertyChanging();
					this._gheymat = value;
					this.SendPropertyChanged("gheymat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kala_ID", AutoSync=global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int kala_ID {
			get {
				return this._kala_ID;
			}
			set {
				if ((this._kala_ID != value)) {
					this.SendPropertyChanging();
					this._kala_ID = value;
					this.SendPropertyChanged("kala_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sherkat", DbType="NVarChar(50)")]
		public string sherkat {
			get {
				return this._sherkat;
			}
			set {
				if ((this._sherkat != value)) {
					this.SendPropertyChanging();
					this._sherkat = value;
					this.SendPropertyChanged("sherkat");
				}
			}
		}
		
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// No column here is marked IsPrimaryKey, so LINQ to SQL treats these rows as read-only. They
	/// can be queried, but not inserted, edited or deleted through the table. The class also raises
	/// no change events.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.kharid")]
	public class kharid {
		
		/// <summary>
		/// No association attribute links this column or kala_ID to the other tables, so queries
		/// must join them by hand on CusID and kala_ID.
		/// </summary>
		private global::System.Nullable<int> _cus_ID;
		
		private global::System.Nullable<int> _kala_ID;
		
		private global::System.Nullable<int> _tedad;

		public kharid() {
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cus_ID", DbType="Int")]
		public global::System.Nullable<int> cus_ID {
			get {
				return this._cus_ID;
			}
			set {
				// The inequality check here only skips a redundant assignment; nothing listens for
				// the change.
				if ((this._cus_ID != value)) {
					this._cus_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kala_ID", DbType="Int")]
		public global::System.Nullable<int> kala_ID {
			get {
				return this._kala_ID;
			}
			set {
				if ((this._kala_ID != value)) {
					this._kala_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tedad", DbType="Int")]
		public global::System.Nullable<int> tedad {
			get {
				return this._tedad;
			}
			set {
				if ((this._tedad != value)) {
					this._tedad = value;
				}
			}
		}
	}
}
