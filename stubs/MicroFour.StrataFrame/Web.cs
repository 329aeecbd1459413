// Stand-in for the MicroFour.StrataFrame web controls (no registry serves them), written from the callers
// in this project alone: a page that keeps its business objects in session state, and the data source
// control that hands a grid the page's business object.
using System;
using System.Collections;
using System.Reflection;
using System.Web.Configuration;
using System.Web.UI;
using MicroFour.StrataFrame.Business;
using MicroFour.StrataFrame.Tools;

namespace MicroFour.StrataFrame.UI.Web
{
	public class LinkButton : System.Web.UI.WebControls.LinkButton { }

	/// <summary>
	/// Sets each business object property of the page to the visitor's instance of that page, kept in session state.
	/// </summary>
	public class BasePage : Page
	{
		protected override void OnPreInit(EventArgs e)
		{
			foreach (PropertyInfo property in GetType().GetProperties())
			{
				if (!typeof(BusinessLayer).IsAssignableFrom(property.PropertyType))
					continue;
				string key = GetType().FullName + "." + property.Name;
				if (Session[key] == null)
					Session[key] = Activator.CreateInstance(property.PropertyType);
				property.SetValue(this, Session[key], null);
			}
			base.OnPreInit(e);
		}
	}

	/// <summary>
	/// A data source whose select returns the page's business object of the type named in BusinessObjectTypeName.
	/// </summary>
	public class WebBusinessBindingSource : DataSourceControl
	{
		public string BusinessObjectTypeName { get; set; }

		protected override DataSourceView GetView(string viewName)
		{
			return new BusinessObjectView(this);
		}

		/// <summary>
		/// Resolves the type through the page, first by its name alone, then in each assembly of the compilation section.
		/// </summary>
		private object GetBusinessObject()
		{
			ITypeResolver resolver = (ITypeResolver)Page;
			Type type = resolver.ResolveType(BusinessObjectTypeName);
			if (type == null)
			{
				foreach (AssemblyInfo assembly in resolver.GetCompilationSection().Assemblies)
				{
					type = resolver.ResolveType(BusinessObjectTypeName + ", " + assembly.Assembly);
					if (type != null)
						break;
				}
			}
			foreach (PropertyInfo property in Page.GetType().GetProperties())
			{
				if (property.PropertyType == type)
					return property.GetValue(Page, null);
			}
			throw new BusinessLayerException("The page has no business object of type " + BusinessObjectTypeName + ".");
		}

		private class BusinessObjectView : DataSourceView
		{
			private WebBusinessBindingSource _Owner;

			public BusinessObjectView(WebBusinessBindingSource owner) : base(owner, "")
			{
				_Owner = owner;
			}

			protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
			{
				return (IEnumerable)_Owner.GetBusinessObject();
			}
		}
	}
}
