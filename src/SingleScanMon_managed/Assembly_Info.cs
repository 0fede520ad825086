namespace SingleScanMon_managed {
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Utility class used to Get assembly information
	/// </summary>
	internal class Assembly_Info {
		/// <summary>
		/// Property to return the Title of the Assembly.
		/// </summary>
		public static string Title {
			get {
				string
				    Value = string.Empty;
				Assembly
				    CurAssembly = Assembly.GetExecutingAssembly();

				// GetExecutingAssembly is not expected to return null; the check keeps the
				// empty-string fallback in place.
				if (CurAssembly != null) {
					object[]
					    tAttributes =
					        CurAssembly.
					        GetCustomAttributes(typeof(AssemblyTitleAttribute),
					                            false);
					// Passing false skips inherited attributes; when the title attribute is
					// absent, the property returns an empty string, never null.
					if (tAttributes != null && tAttributes.Length > 0)
						Value =
						        ((AssemblyTitleAttribute) tAttributes[0]).Title;
				}
				return Value;
			}
		} // public static string Title

		/// <summary>
		/// Property to return the Description of the Assembly.
		/// </summary>
		public static string Description {
			get {
				string
				    Value = string.Empty;
				Assembly
				    CurAssembly = Assembly.GetExecutingAssembly();

				if (CurAssembly != null) {
					object[]
					    tAttributes =
					        CurAssembly.
					        GetCustomAttributes(typeof(AssemblyDescriptionAttribute)
					                            ,
					                            false);
					// A description that is declared but left blank returns the same empty string
					// as one that is missing.
					if (tAttributes != null && tAttributes.Length > 0)
						Value =
						        ((AssemblyDescriptionAttribute) tAttributes[0
						         ]).Description;
				}

				return Value;
			}
		} // public static string Description

		/// <summary>
		/// Property to return the Company of the Assembly.
		/// </summary>
		public static string Company {
			get {
				string
				    Value = string.Empty;
				Assembly
				    CurAssembly = Assembly.GetExecutingAssembly();

				if (CurAssembly != null) {
					object[]
					    tAttributes =
					        CurAssembly.
					        GetCustomAttributes(typeof(AssemblyCompanyAttribute),
					                            false);
					// Each getter repeats the same lookup, so a change to the fallback rule has to
					// be made in every property.
					if (tAttributes != null && tAttributes.Length > 0)
						Value =
						        ((AssemblyCompanyAttribute) tAttributes[0
						         ]).Company;
				}
				return Value;
			}
		}

		/// <summary>
		/// Property to return the Product of the Assembly.
		/// </summary>
		public static string Product {
			get {
				string
				    Value = string.Empty;
				Assembly
				    CurAssembly = Assembly.GetExecutingAssembly();

				if (CurAssembly != null) {
					object[]
					    tAttributes =
					        CurAssembly.
					        GetCustomAttributes(typeof(AssemblyProductAttribute)
					                            , false);
					if (tAttributes != null && tAttributes.Length > 0)
						Value =
						        ((AssemblyProductAttribute) tAttributes[0
						         ]).Product;
				}
				return Value;
			}
		} //public static string Product

		/// <summary>
		/// Property to return the Copyright of the Assembly.
		/// </summary>
		public static string Copyright {
			get {
				string
				    Value = String.Empty;
				Assembly
				    CurAssembly = Assembly.GetExecutingAssembly();

				if (CurAssembly != null) {
					object[]
					    tAttributes =
					        CurAssembly.
					        GetCustomAttributes(typeof(AssemblyCopyrightAttribute)
					                            , false);
					if (tAttributes != null && tAttributes.Length > 0)
						Value =
						        ((AssemblyCopyrightAttribute) tAttributes[0
						         ]).Copyright;
				}

				return Value;
			}
		} //public static string Copyright

		/// <summary>
		/// Property to return the Trademark of the Assembly.
		/// </summary>
		public static string Trademark {
			get {
				string
				    Value = string.Empty;
				Assembly
				    CurAssembly = Assembly.GetExecutingAssembly();

				if (CurAssembly != null) {
					object[]
					    tAttributes =
					        CurAssembly.
					        GetCustomAttributes(typeof(AssemblyTrademarkAttribute)
					                            , false);
					if (tAttributes != null && tAttributes.Length > 0)
						Value =
						        ((AssemblyTrademarkAttribute) tAttributes[0
						         ]).Trademark;
				}

				return Value;
			}
		} //public static string Trademark

		/// <summary>
		/// Property to return the Assembly Version of the Assembly.
		/// </summary>
		public static string AssemblyVersion {
			get {
				Assembly
				    CurAssembly = Assembly.GetExecutingAssembly();
				// Unlike the other properties, this one has no null check, so a missing assembly
				// or version would throw instead of returning an empty string.
				AssemblyName AsmName = CurAssembly.GetName();
				return AsmName.Version.ToString();
			}
		}

		/// <summary>
		/// Property to return the Guid of the Assembly.
		/// </summary>
		public static string Guid {
			get {
				string
				    Value = string.Empty;
				Assembly
				    CurAssembly = Assembly.GetExecutingAssembly();

				if (CurAssembly != null) {
					object[]
					    tAttributes =
					        CurAssembly.
					        GetCustomAttributes(typeof(GuidAttribute), false);
					// If no GuidAttribute is declared, this returns an empty string rather than an
					// all-zero identifier.
					if (tAttributes != null && tAttributes.Length > 0)
						Value = ((GuidAttribute) tAttributes[0]).Value;
				}
				return Value;
			}
		} //public static string Guid
	} // class Assembly_Info
}
