/*
 * Marks a class for licensing. The base attribute receives the component name, and
 * LicensedWithProducts hands back one fixed product entry built from the constants below.
 */
namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;

	/// <summary>
	/// UltraWebNav custom license attribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	internal sealed class UltraWebNavLicenseAttribute : Infragistics.WebUI.Shared.UltraLicenseAttributeBase
	{
		/// <summary>
		/// These three constants are used only to build the single entry in products.
		/// </summary>
		private const string CompanyKey = "NetAdvantage";
		private const string CompanyName = "Infragistics.NET.Advantage";
		private const string LicenseCode = "8411";
        private static Infragistics.WebUI.Shared.UltraProductInfoBase[] products = 
            new Infragistics.WebUI.Shared.UltraProductInfoBase[]
            {
                new Infragistics.WebUI.Shared.UltraProductInfo(CompanyKey, CompanyName, LicenseCode, new Guid("2353EDA0-6995-4113-807F-9EB2D7E31649"), true, Infragistics.WebUI.Shared.ProductType.Top, 4, 3),
            };

        /// <summary>
        /// Passes the component name straight to the base attribute and adds nothing else.
        /// </summary>
        internal UltraWebNavLicenseAttribute(string componentName) : base(componentName)
		{
		}

        public override Infragistics.WebUI.Shared.UltraProductInfoBase[] LicensedWithProducts
        {
            get
            {
                // Returns the same shared static array on every call.
                return products;
            }
        }
    }
}
