// Stand-in for the MicroFour.StrataFrame framework (no registry serves it), written from the callers in
// this project alone: the business layer, its field descriptors and permission checks. Data access hands
// on to Npgsql against PostgreSQL, with the connection string named after the business object's Database.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using MicroFour.StrataFrame.Security;
using Npgsql;

namespace MicroFour.StrataFrame.Business
{
	/// <summary>
	/// Nothing in this stub raises either event, unlike StrataFrame, which raises
	/// CheckRulesOnCurrentRow when it checks the rules on a row, as before a save.
	/// </summary>
	public delegate void CheckRulesOnCurrentRowEventHandler(CheckRulesEventArgs e);
	public delegate void SetDefaultValuesEventHandler();

	public class CheckRulesEventArgs : EventArgs { }
	public interface IBusinessParentRelationship { }
	public class RequiredFieldsCollection : Collection<string> { }
	public class BusinessLayerFieldEnumDictionary : Dictionary<string, Enum> { public BusinessLayerFieldEnumDictionary(int capacity) : base(capacity) { } }
	public class PropertyDescriptorDictionary : Dictionary<string, PropertyDescriptor> { public PropertyDescriptorDictionary(int capacity) : base(capacity) { } }

	public class BusinessLayerException : Exception
	{
		public BusinessLayerException(string message) : base(message) { }
	}

	public class CheckFieldSecurityEventArgsBase : EventArgs
	{
		public CheckFieldSecurityEventArgsBase(Enum Field, string CustomField, string PermissionKey, PermissionInfo Perm)
		{
			this.Field = Field;
			this.CustomField = CustomField;
			this.PermissionKey = PermissionKey;
			this.Permission = Perm;
		}

		public Enum Field { get; private set; }
		public string CustomField { get; private set; }
		public string PermissionKey { get; private set; }
		/// <summary>The verdict: the field is offered only while it stays granted.</summary>
		public PermissionInfo Permission { get; private set; }
	}

	public class CheckFieldSecurityEventArgs<T> : CheckFieldSecurityEventArgsBase
	{
		public CheckFieldSecurityEventArgs(Enum Field, string CustomField, string PermissionKey, PermissionInfo Perm) : base(Field, CustomField, PermissionKey, Perm) { }

		public new T Field { get { return (T)(object)base.Field; } }
	}

	/// <summary>
	/// A property descriptor named after its field.
	/// </summary>
	public abstract class FieldPropertyDescriptor<TEnum> : PropertyDescriptor
	{
		private Type _FieldType;

		protected FieldPropertyDescriptor(TEnum field, Type fieldType) : base(field.ToString(), null)
		{
			Field = field;
			_FieldType = fieldType;
		}

		public TEnum Field { get; private set; }
		public override Type PropertyType { get { return _FieldType; } }
		public override bool IsReadOnly { get { return false; } }
		public override bool CanResetValue(object component) { return false; }
		public override void ResetValue(object component) { throw new NotSupportedException(); }
		public override bool ShouldSerializeValue(object component) { return false; }
	}

	/// <summary>
	/// The base of business objects: a table of rows built from CreateTableSchema, one of them current.
	/// For binding it is a list whose items are the object itself, moved to each row in turn.
	/// </summary>
	[Serializable]
	public abstract class BusinessLayer : Component, ISerializable, IEnumerable, ITypedList, ICustomTypeDescriptor
	{
		private DataTable _Table;
		private int _Index;

		protected BusinessLayer()
		{
			_Table = new DataTable(TableName);
			_Table.Columns.AddRange(CreateTableSchema());
		}

		protected BusinessLayer(SerializationInfo info, StreamingContext context)
		{
			_Table = (DataTable)info.GetValue("Table", typeof(DataTable));
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Table", _Table);
		}

		public event CheckRulesOnCurrentRowEventHandler CheckRulesOnCurrentRow;
		public event SetDefaultValuesEventHandler SetDefaultValues;

		public abstract String Database { get; }
		public abstract String TableName { get; }
		public abstract String TableSchema { get; }
		public abstract String[] PrimaryKeyFields { get; }
		public abstract List<String> AllFieldsList { get; }
		public abstract Dictionary<string, DbType> FieldDbTypes { get; }
		public abstract BusinessLayerFieldEnumDictionary FieldEnums { get; }
		public abstract Dictionary<String, Int32> FieldLengths { get; }
		public abstract Dictionary<String, Int32> FieldNativeDbTypes { get; }
		public abstract Dictionary<string, string> FieldPermissionKeys { get; }
		public virtual RequiredFieldsCollection RequiredFields { get; set; } = new RequiredFieldsCollection();
		public virtual IBusinessParentRelationship ParentRelationship { get; set; }
		protected abstract string AllFieldNames { get; }
		protected abstract Boolean AreCustomDescriptorsEvaluated { get; }
		protected abstract PropertyDescriptorDictionary PropertyDescriptors { get; }
		public abstract Type GetFieldEnumType();
		protected abstract DataColumn[] CreateTableSchema();
		protected abstract CheckFieldSecurityEventArgsBase CreateNewFieldSecurityEventArgs(Enum Field, string CustomField, string PermissionKey, PermissionInfo Perm);
		protected abstract void OnCheckFieldSecurity(CheckFieldSecurityEventArgsBase e);

		public DataRow CurrentRow { get { return _Table.Rows[_Index]; } }

		public void Clear()
		{
			_Table.Clear();
			_Index = 0;
		}

		/// <summary>
		/// Runs the command's text and parameters on the database and fills the table with what it returns.
		/// </summary>
		protected void FillDataTable(DbCommand cmd)
		{
			using (NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings[Database].ConnectionString))
			using (NpgsqlCommand query = new NpgsqlCommand(cmd.CommandText, conn))
			{
				foreach (DbParameter p in cmd.Parameters)
					query.Parameters.AddWithValue(p.ParameterName, p.Value);
				Clear();
				new NpgsqlDataAdapter(query).Fill(_Table);
			}
		}

		protected void AddBrokenRule(Enum Field, String ErrorMessage) { AddBrokenRule(Field.ToString(), ErrorMessage); }
		protected void AddBrokenRule(String FieldName, String ErrorMessage) { CurrentRow.SetColumnError(FieldName, ErrorMessage); }
		/// <summary>
		/// This stub stores the key itself as the column error, unlike StrataFrame, which looks the
		/// key up as a localized message.
		/// </summary>
		protected void AddBrokenRuleByKey(Enum Field, String ErrorMessageKey) { AddBrokenRule(Field, ErrorMessageKey); }
		protected void AddBrokenRuleByKey(String FieldName, String ErrorMessageKey) { AddBrokenRule(FieldName, ErrorMessageKey); }

		public IEnumerator GetEnumerator()
		{
			for (_Index = 0; _Index < _Table.Rows.Count; _Index++)
				yield return this;
			_Index = 0;
		}

		/// <summary>
		/// The field descriptors, less those whose permission key a CheckFieldSecurity subscriber denies.
		/// </summary>
		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			PropertyDescriptorCollection ret = new PropertyDescriptorCollection(null);
			foreach (PropertyDescriptor descriptor in PropertyDescriptors.Values)
			{
				string key;
				if (FieldPermissionKeys.TryGetValue(descriptor.Name, out key))
				{
					CheckFieldSecurityEventArgsBase e = CreateNewFieldSecurityEventArgs(FieldEnums[descriptor.Name], null, key, new PermissionInfo());
					OnCheckFieldSecurity(e);
					if (!e.Permission.Granted)
						continue;
				}
				ret.Add(descriptor);
			}
			return ret;
		}

		public string GetListName(PropertyDescriptor[] listAccessors) { return TableName; }

		AttributeCollection ICustomTypeDescriptor.GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
		string ICustomTypeDescriptor.GetClassName() { return TypeDescriptor.GetClassName(this, true); }
		string ICustomTypeDescriptor.GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
		TypeConverter ICustomTypeDescriptor.GetConverter() { return TypeDescriptor.GetConverter(this, true); }
		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() { return null; }
		object ICustomTypeDescriptor.GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
		EventDescriptorCollection ICustomTypeDescriptor.GetEvents() { return TypeDescriptor.GetEvents(this, true); }
		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() { return GetItemProperties(null); }
		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes) { return GetItemProperties(null); }
		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) { return this; }
	}
}

namespace MicroFour.StrataFrame.Security
{
	/// <summary>
	/// The verdict of a field permission check: granted until a check denies it.
	/// </summary>
	[Serializable]
	public class PermissionInfo
	{
		public bool Granted { get; set; } = true;
	}
}

namespace MicroFour.StrataFrame.UI.Windows.Forms
{
	[AttributeUsage(AttributeTargets.Property)]
	public class BusinessFieldDisplayInEditorAttribute : Attribute { }
}

namespace MicroFour.StrataFrame.Tools
{
	/// <summary>
	/// Resolves type names and hands out the compilation section for the framework's web controls.
	/// </summary>
	public interface ITypeResolver
	{
		Type ResolveType(string TypeName);
		System.Web.Configuration.CompilationSection GetCompilationSection();
	}
}
