using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using MicroFour.StrataFrame.Business;
using MicroFour.StrataFrame.Security;
using MicroFour.StrataFrame.UI.Windows.Forms;
using System.Collections.Generic;

namespace TestTORNELIO
{
	public partial class OrdersBO : BusinessLayer
	{
		[Description("or_pk"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), BusinessFieldDisplayInEditor()]
		public Int32 or_pk
		{
			get { return (int)CurrentRow["or_pk"]; }
			set { CurrentRow["or_pk"] = value; }
		}

		[Description("or_cust_pk"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), BusinessFieldDisplayInEditor()]
		public Int32 or_cust_pk
		{
			get { return (int)CurrentRow["or_cust_pk"]; }
			set { CurrentRow["or_cust_pk"] = value; }
		}

		[Description("or_ponumber"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), BusinessFieldDisplayInEditor()]
		public String or_ponumber
		{
			get { return (string)CurrentRow["or_ponumber"]; }
			set { CurrentRow["or_ponumber"] = value; }
		}

		[Description("or_Created"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), BusinessFieldDisplayInEditor()]
		public DateTime or_Created
		{
			get { return (DateTime)CurrentRow["or_Created"]; }
			set { CurrentRow["or_Created"] = value; }
		}

		[Description("or_Version"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), BusinessFieldDisplayInEditor()]
		public Int32 or_Version
		{
			get { return (int)CurrentRow["or_Version"]; }
			set { CurrentRow["or_Version"] = value; }
		}

		/// <summary>
		/// Gets a type reference to the Field Enum.
		/// </summary>
		public override Type GetFieldEnumType()
		{
			return typeof(OrdersBOFieldNames);
		}

		/// <summary>
		/// Creates a CheckFieldSecurityEventArgs with the generic enum.
		/// </summary>
		protected override CheckFieldSecurityEventArgsBase CreateNewFieldSecurityEventArgs(Enum Field, string CustomField, string PermissionKey, PermissionInfo Perm)
		{
			return new CheckFieldSecurityEventArgs<OrdersBOFieldNames>(Field, CustomField, PermissionKey, Perm);
		}

		/// <summary>
		/// Gets a list of all the fields in the Orders table.
		/// </summary>
		public override List<String> AllFieldsList
		{
			get { return _AllFieldsList; }
		}

		/// <summary>
		/// Gets a dictionary of field variable types, keyed by string.
		/// Used as a helper function for creating dynamic SQL statements.
		/// </summary>
		public override Dictionary<string, DbType> FieldDbTypes
		{
			get { return _FieldDbTypes; }
		}

		/// <summary>
		/// Gets a dictionary of enums keyed by simple field name.
		/// </summary>
		public override BusinessLayerFieldEnumDictionary FieldEnums
		{
			get { return _FieldEnums; }
		}

		/// <summary>
		/// Gets a dictionary of field lengths for each field in a sql table.
		/// </summary>
		public override Dictionary<String, Int32> FieldLengths
		{
			get { return _FieldLengths; }
		}

		/// <summary>
		/// Gets a dictionary of field native DB Types.
		/// Used as a helper function for creating dynamic SQL statements.
		/// </summary>
		public override Dictionary<String, Int32> FieldNativeDbTypes
		{
			get { return _FieldNativeDbTypes; }
		}

		/// <summary>
		/// Gets a dictionary of field permissions.  Can be populated at run time to perform
		/// custom permission checks for a given field.
		/// </summary>
		public override Dictionary<string, string> FieldPermissionKeys
		{
			get { return _FieldPermissionKeys; }
		}

		#region Designer

		#region Class Mechanics

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		#endregion // Class Mechanics


		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			#region Events

			this.CheckRulesOnCurrentRow += new CheckRulesOnCurrentRowEventHandler(this.OrdersBO_CheckRulesOnCurrentRow);
			this.SetDefaultValues += new SetDefaultValuesEventHandler(this.OrdersBO_SetDefaultValues);

			#endregion // Events
		}
		#region Strong-Typing

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override RequiredFieldsCollection RequiredFields
		{
			get { return base.RequiredFields; }
			set { base.RequiredFields = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override IBusinessParentRelationship ParentRelationship
		{
			get { return base.ParentRelationship; }
			set { base.ParentRelationship = value; }
		}

		#endregion // Strong-Typing

		#region AllFieldNames property

		protected override string AllFieldNames
		{
			get { return "[or_pk],[or_cust_pk],[or_ponumber],[or_Created],[or_Version]"; }
		}

		#endregion // AllFieldNames property

		#region GetSchema

		/// <summary>
		/// Gets the name of the database.
		/// </summary>
		public override String Database
		{
			get { return "StrataFrameSample"; }
		}

		/// <summary>
		/// Gets the primary key fields.
		/// </summary>
		public override String[] PrimaryKeyFields
		{
			get { return _PrimaryKeyFields; }
		}

		/// <summary>
		/// Gets the name of the table.
		/// </summary>
		public override String TableName
		{
			get { return "Orders"; }
		}

		/// <summary>
		/// Gets the schema of the table.
		/// </summary>
		public override String TableSchema
		{
			get { return "dbo"; }
		}

		/// <summary>
		/// Called from the initializer to create a data table.
		/// </summary>
		protected override DataColumn[] CreateTableSchema()
		{
			DataColumn[] ret = new DataColumn[5];

			ret[0] = new DataColumn("or_pk", typeof(Int32));
			ret[1] = new DataColumn("or_cust_pk", typeof(Int32));
			ret[2] = new DataColumn("or_ponumber", typeof(String));
			ret[3] = new DataColumn("or_Created", typeof(DateTime));
			ret[4] = new DataColumn("or_Version", typeof(Int32));


			return ret;
		}

		#endregion // GetSchema

		#region Add Broken Rules

		protected void AddBrokenRule(OrdersBOFieldNames Field, String ErrorMessage)
		{
			AddBrokenRule((Enum)Field, ErrorMessage);
		}

		protected void AddBrokenRule(String FieldName, String ErrorMessage)
		{
			base.AddBrokenRule(FieldName, ErrorMessage);
		}

		protected void AddBrokenRuleByKey(OrdersBOFieldNames Field, String ErrorMessageKey)
		{
			AddBrokenRuleByKey((Enum)Field, ErrorMessageKey);
		}

		protected void AddBrokenRuleByKey(String FieldName, String ErrorMessageKey)
		{
			base.AddBrokenRuleByKey(FieldName, ErrorMessageKey);
		}

		#endregion // Add Broken Rules

		#region Static Members

		#region List Of Fields in Browse Grid

		private static List<String> _AllFieldsList = new List<string>(5);

		#endregion // List Of Fields in Browse Grid

		#region Field DB Types

		private static Dictionary<String, DbType> _FieldDbTypes = new Dictionary<String, DbType>(5);

		#endregion // Field DB Types

		#region Field Enums

		private static BusinessLayerFieldEnumDictionary _FieldEnums = new BusinessLayerFieldEnumDictionary(6);

		#endregion // Field Enums

		#region Field Lengths

		private static Dictionary<String, Int32> _FieldLengths = new Dictionary<String, Int32>(5);

		#endregion // Field Lengths

		#region Field Native DB Type Enums

		private static Dictionary<String, Int32> _FieldNativeDbTypes = new Dictionary<String, Int32>(5);

		#endregion // Field Native DB Type Enums

		#region Field Permission Keys

		private static Dictionary<String, String> _FieldPermissionKeys = new Dictionary<String, String>(5);

		#endregion // Field Permission Keys

		#region Primary Keys

		private static String[] _PrimaryKeyFields = new String[1]
								{
									"or_pk"
								};

		#endregion // Primary Keys

		#region "Are Descriptors Evaluated"

		private static Boolean _AreCustomDescriptorsEvaluated = false;

		protected override Boolean AreCustomDescriptorsEvaluated
		{
			get
			{
				Boolean ret = _AreCustomDescriptorsEvaluated;
				_AreCustomDescriptorsEvaluated = true;
				return ret;
			}
		}

		#endregion // "Are Descriptors Evaluated"

		#region Property Descriptors

		private static PropertyDescriptorDictionary _PropertyDescriptors = new PropertyDescriptorDictionary(10);

		protected override PropertyDescriptorDictionary PropertyDescriptors
		{
			get
			{
				return _PropertyDescriptors;
			}
		}

		#endregion // Property Descriptors

		#region Static Class Mechanics

		static OrdersBO()
		{
			#region Properties

			_PropertyDescriptors.Add("or_pk", new FieldDescriptor(OrdersBOFieldNames.or_pk, typeof(Int32)));
			_PropertyDescriptors.Add("or_cust_pk", new FieldDescriptor(OrdersBOFieldNames.or_cust_pk, typeof(Int32)));
			_PropertyDescriptors.Add("or_ponumber", new FieldDescriptor(OrdersBOFieldNames.or_ponumber, typeof(String)));
			_PropertyDescriptors.Add("or_Created", new FieldDescriptor(OrdersBOFieldNames.or_Created, typeof(DateTime)));
			_PropertyDescriptors.Add("or_Version", new FieldDescriptor(OrdersBOFieldNames.or_Version, typeof(Int32)));

			#endregion // Properties


			#region _AllFieldsList

			_AllFieldsList.Add("or_pk");
			_AllFieldsList.Add("or_cust_pk");
			_AllFieldsList.Add("or_ponumber");
			_AllFieldsList.Add("or_Created");
			_AllFieldsList.Add("or_Version");

			#endregion // _AllFieldsList

			#region _FieldDbTypes

			_FieldDbTypes.Add("or_pk", DbType.Int32);
			_FieldDbTypes.Add("or_cust_pk", DbType.Int32);
			_FieldDbTypes.Add("or_ponumber", DbType.String);
			_FieldDbTypes.Add("or_Created", DbType.DateTime);
			_FieldDbTypes.Add("or_Version", DbType.Int32);

			#endregion // _FieldDbTypes

			#region _FieldEnums

			_FieldEnums.Add("or_pk", OrdersBOFieldNames.or_pk);
			_FieldEnums.Add("or_cust_pk", OrdersBOFieldNames.or_cust_pk);
			_FieldEnums.Add("or_ponumber", OrdersBOFieldNames.or_ponumber);
			_FieldEnums.Add("or_Created", OrdersBOFieldNames.or_Created);
			_FieldEnums.Add("or_Version", OrdersBOFieldNames.or_Version);
			_FieldEnums.Add("CUSTOM_FIELD", OrdersBOFieldNames.CUSTOM_FIELD);

			#endregion // _FieldEnums

			#region _FieldLengths

			_FieldLengths.Add("or_pk", 0);
			_FieldLengths.Add("or_cust_pk", 0);
			_FieldLengths.Add("or_ponumber", 25);
			_FieldLengths.Add("or_Created", 0);
			_FieldLengths.Add("or_Version", 0);

			#endregion // _FieldLengths

			#region _FieldNativeDbTypes

			_FieldNativeDbTypes.Add("or_pk", (Int32)SqlDbType.Int);
			_FieldNativeDbTypes.Add("or_cust_pk", (Int32)SqlDbType.Int);
			_FieldNativeDbTypes.Add("or_ponumber", (Int32)SqlDbType.NVarChar);
			_FieldNativeDbTypes.Add("or_Created", (Int32)SqlDbType.DateTime);
			_FieldNativeDbTypes.Add("or_Version", (Int32)SqlDbType.Int);

			#endregion // _FieldNativeDbTypes

			#region _FieldPermissionKeys

			#endregion // _FieldPermissionKeys
		}
		#endregion // Static Class Mechanics

		#endregion // Static Members

		#region Constructors

		public OrdersBO()
		{
			InitializeComponent();
		}

		public OrdersBO(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		#endregion // Constructors

		#endregion // Designer

		#region Serialization

		protected OrdersBO(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			InitializeComponent();
		}

		#endregion // Serialization

		public void FillByCust(int custpk)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM dbo.Orders WHERE or_cust_pk = @custpk");
            cmd.Parameters.Add("@custpk", SqlDbType.Int).Value = custpk;
            FillDataTable(cmd);
        }

		#region Script Starters

		private void OrdersBO_CheckRulesOnCurrentRow(CheckRulesEventArgs e)
		{
		}

		private void OrdersBO_SetDefaultValues()
		{
		}

		#endregion // Script Starters

	}
}
