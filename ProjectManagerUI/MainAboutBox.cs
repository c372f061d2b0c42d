using System;
using System.Reflection;
using System.Windows.Forms;

using TSGlobalize;

namespace ProjectManagerUI
{
	/// <summary>
	/// Help › About: the program's name, version, copyright and description, read from the
	/// assembly attributes of the executable.
	/// </summary>
	public partial class MainAboutBox : Form
	{
		public MainAboutBox()
		{
			InitializeComponent();
			Localizer.Instance.TranslateControls( this );

			Assembly assembly = Assembly.GetExecutingAssembly();
			string product = getAttribute<AssemblyProductAttribute>( assembly, a => a.Product );
			if ( product.Length == 0 )
				product = assembly.GetName().Name;

			Text = String.Format( Localizer.Instance.Translate( "About {0}" ), product );
			labelProductName.Text = product;
			labelVersion.Text = String.Format( Localizer.Instance.Translate( "Version {0}" ), assembly.GetName().Version );
			labelCopyright.Text = getAttribute<AssemblyCopyrightAttribute>( assembly, a => a.Copyright );
			labelCompanyName.Text = getAttribute<AssemblyCompanyAttribute>( assembly, a => a.Company );
			textBoxDescription.Text = getAttribute<AssemblyDescriptionAttribute>( assembly, a => a.Description );
		}

		/// <summary>
		/// The attribute's text, or an empty string when the assembly does not carry it.
		/// </summary>
		private static string getAttribute<T>( Assembly assembly, Func<T, string> value ) where T : Attribute
		{
			object[] attributes = assembly.GetCustomAttributes( typeof( T ), false );
			if ( attributes.Length == 0 )
				return "";
			return value( (T)attributes[0] ) ?? "";
		}
	}
}
