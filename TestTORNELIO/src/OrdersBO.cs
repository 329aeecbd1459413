/*
 * Describes the Orders business object's fields and exposes them through a field-security event
 * and a nested property descriptor. The enum names each column, plus one CUSTOM_FIELD entry. The
 * static constructor in OrdersBO.Designer.cs builds one FieldDescriptor per column, and each
 * descriptor routes reads and writes through the typed properties to the current row. Field
 * security checks reach subscribers through OnCheckFieldSecurity.
 */
using System;
using MicroFour.StrataFrame.Business;
using MicroFour.StrataFrame.Security;
using MicroFour.StrataFrame.UI.Windows.Forms;

namespace TestTORNELIO
{
	/// <summary>
	/// Business layer class for Orders.
	/// </summary>
	[Serializable()]
	public partial class OrdersBO : BusinessLayer
	{
		#region Field Enums

		/// <summary>
		/// Enumeration of business layer fields.
		/// </summary>
		public enum OrdersBOFieldNames
		{
			or_pk,
			or_cust_pk,
			or_ponumber,
			or_Created,
			or_Version,
			/// <summary>
			/// CUSTOM_FIELD has no column or typed property, so both descriptor switches throw for
			/// it.
			/// </summary>
			CUSTOM_FIELD
		}

		#endregion // Field Enums

		#region Events / Delegates

		/// <summary>
		/// Check Field Security Event Handler
		/// </summary>
		public delegate void CheckFieldSecurityEventHandler(object sender, CheckFieldSecurityEventArgs<OrdersBOFieldNames> e);

		/// <summary>
		/// Check Field Security Event
		/// </summary>
		public event CheckFieldSecurityEventHandler CheckFieldSecurity;

		/// <summary>
		/// Raise a CheckFieldSecurity event.
		/// </summary>
		protected override void OnCheckFieldSecurity(CheckFieldSecurityEventArgsBase e)
		{
			// The event is raised only when a handler is attached. The cast works for args built
			// by CreateNewFieldSecurityEventArgs, which creates the generic type for this enum.
			if (CheckFieldSecurity != null)
				CheckFieldSecurity(this, (CheckFieldSecurityEventArgs<OrdersBOFieldNames>)e);
		}

		#endregion // Events / Delegates

		#region Foreign Collection Properties

		#endregion // Foreign Collection Properties

		#region Property Descriptors

		private class FieldDescriptor : FieldPropertyDescriptor<OrdersBOFieldNames>
		{
			/// <summary>
			/// The field is static, so every descriptor reports OrdersBO as its component type
			/// whatever field it wraps.
			/// </summary>
			private static Type _ComponentType = typeof(OrdersBO);

			public FieldDescriptor(OrdersBOFieldNames field, Type fieldType) : base(field, fieldType){}

			public override Type ComponentType { get { return _ComponentType; } }

			public override object GetValue(object component)
			{
				// Field is the enum value passed to the base constructor. The component must be an
				// OrdersBO, or the cast throws.
				switch (Field)
				{
					case OrdersBOFieldNames.or_pk:
						return ((OrdersBO)component).or_pk;
					case OrdersBOFieldNames.or_cust_pk:
						return ((OrdersBO)component).or_cust_pk;
					case OrdersBOFieldNames.or_ponumber:
						return ((OrdersBO)component).or_ponumber;
					case OrdersBOFieldNames.or_Created:
						return ((OrdersBO)component).or_Created;
					case OrdersBOFieldNames.or_Version:
						return ((OrdersBO)component).or_Version;
				}
				// This line is reached for CUSTOM_FIELD or any enum value not listed above.
				throw new BusinessLayerException("Field not supported.");
			}

			public override void SetValue(object component, object value)
			{
				// The casts unbox strictly, so the value must be the exact type. For example, a
				// boxed long written to or_pk throws InvalidCastException instead of being
				// converted.
				switch (Field)
				{
					case OrdersBOFieldNames.or_pk:
						((OrdersBO)component).or_pk = (Int32)value;
						return;
					case OrdersBOFieldNames.or_cust_pk:
						((OrdersBO)component).or_cust_pk = (Int32)value;
						return;
					case OrdersBOFieldNames.or_ponumber:
						((OrdersBO)component).or_ponumber = (String)value;
						return;
					case OrdersBOFieldNames.or_Created:
						((OrdersBO)component).or_Created = (DateTime)value;
						return;
					case OrdersBOFieldNames.or_Version:
						((OrdersBO)component).or_Version = (Int32)value;
						return;
				}
				throw new BusinessLayerException("Field not supported.");
			}
		}

		#endregion // Property Descriptors


		#region Singleton Handling Functions

		#endregion // Singleton Handling Functions
	}
}
