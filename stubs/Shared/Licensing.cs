// Stand-in for the maker's licensing in its shared assembly (Infragistics.WebUI.Shared), which
// cannot be had. No key exists here and none may be made: the provider refuses every component,
// so LicenseManager.Validate throws a LicenseException for each licensed control.
namespace Infragistics.WebUI.Shared
{
	using System;
	using System.ComponentModel;

	/// <summary>Kinds of product a licence can name.</summary>
	public enum ProductType
	{
		/// <summary>A top-level product.</summary>
		Top
	}

	/// <summary>A component that holds the licence it was validated with.</summary>
	public interface IUltraLicensedComponent
	{
		/// <summary>The licence, or null.</summary>
		UltraLicense License { get; }
	}

	/// <summary>A granted licence.</summary>
	public class UltraLicense : License
	{
		private readonly string key;

		/// <summary>Creates a licence with its key.</summary>
		public UltraLicense(string key)
		{
			this.key = key;
		}

		/// <summary>The licence key.</summary>
		public override string LicenseKey
		{
			get { return key; }
		}

		/// <summary>Releases the licence.</summary>
		public override void Dispose()
		{
		}
	}

	/// <summary>
	/// The licence provider: refuses every component.
	/// </summary>
	public class UltraLicenseProvider : LicenseProvider
	{
		/// <summary>Gives no licence; throws a LicenseException when exceptions are allowed.</summary>
		public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
		{
			if (allowExceptions)
				throw new LicenseException(type, instance, "No valid licence for " + type.FullName + " was found.");
			return null;
		}
	}

	/// <summary>Describes a product that a licence may be given for.</summary>
	public abstract class UltraProductInfoBase
	{
	}

	/// <summary>A licensed product: company, licence code, id, type and version.</summary>
	public class UltraProductInfo : UltraProductInfoBase
	{
		internal readonly string CompanyKey, CompanyName, LicenseCode;
		internal readonly Guid ProductId;
		internal readonly bool IsTop;
		internal readonly ProductType Type;
		internal readonly int Major, Minor;

		/// <summary>Creates the product description.</summary>
		public UltraProductInfo(string companyKey, string companyName, string licenseCode, Guid productId, bool isTop, ProductType type, int major, int minor)
		{
			CompanyKey = companyKey;
			CompanyName = companyName;
			LicenseCode = licenseCode;
			ProductId = productId;
			IsTop = isTop;
			Type = type;
			Major = major;
			Minor = minor;
		}
	}

	/// <summary>Names the licensed component and the products it is licensed with.</summary>
	public abstract class UltraLicenseAttributeBase : Attribute
	{
		private readonly string componentName;

		/// <summary>Creates the attribute for a component.</summary>
		protected UltraLicenseAttributeBase(string componentName)
		{
			this.componentName = componentName;
		}

		/// <summary>The component's name.</summary>
		public string ComponentName
		{
			get { return componentName; }
		}

		/// <summary>The products the component is licensed with.</summary>
		public abstract UltraProductInfoBase[] LicensedWithProducts { get; }
	}
}
