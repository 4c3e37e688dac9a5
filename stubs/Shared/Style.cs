// Stand-in for the maker's shared assembly (Infragistics.WebUI.Shared): the style class that the
// menu's styles derive from. A framework Style that also carries padding, margin, a background
// image and a cursor, and writes them into the CSS it renders.
namespace Infragistics.WebUI.Shared
{
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// A web control style with padding, margin, background image and cursor.
	/// </summary>
	public class Style : System.Web.UI.WebControls.Style
	{
		private Padding padding;
		private Margin margin;

		/// <summary>Padding inside the styled element.</summary>
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Padding Padding
		{
			get { return padding ?? (padding = new Padding(ViewState, "Padding")); }
		}

		/// <summary>Margin around the styled element.</summary>
		[NotifyParentProperty(true), PersistenceMode(PersistenceMode.Attribute), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Margin Margin
		{
			get { return margin ?? (margin = new Margin(ViewState)); }
		}

		/// <summary>URL of the background image.</summary>
		[NotifyParentProperty(true), DefaultValue("")]
		public string BackgroundImage
		{
			get { return (string)ViewState["BackgroundImage"] ?? ""; }
			set { ViewState["BackgroundImage"] = value; }
		}

		/// <summary>The mouse cursor over the styled element.</summary>
		[NotifyParentProperty(true), DefaultValue(Cursors.NotSet)]
		public Cursors Cursor
		{
			get { object o = ViewState["Cursor"]; return o == null ? Cursors.NotSet : (Cursors)o; }
			set { ViewState["Cursor"] = value; }
		}

		/// <summary>True when nothing in the style is set.</summary>
		public new bool IsEmpty()
		{
			return base.IsEmpty && Padding.IsEmpty && Margin.IsEmpty && BackgroundImage.Length == 0 && Cursor == Cursors.NotSet;
		}

		/// <summary>Copies the set values of another style, the added ones included.</summary>
		public override void CopyFrom(System.Web.UI.WebControls.Style s)
		{
			base.CopyFrom(s);
			Style from = s as Style;
			if (from == null || from == this)
				return;
			Padding.CopyFrom(from.Padding);
			Margin.CopyFrom(from.Margin);
			if (from.BackgroundImage.Length > 0)
				BackgroundImage = from.BackgroundImage;
			if (from.Cursor != Cursors.NotSet)
				Cursor = from.Cursor;
		}

		/// <summary>Clears every value of the style, the added ones included.</summary>
		public override void Reset()
		{
			base.Reset();
			Padding.Reset();
			Margin.Reset();
			ViewState.Remove("BackgroundImage");
			ViewState.Remove("Cursor");
		}

		/// <summary>Adds the padding, margin, background image and cursor to the CSS attributes.</summary>
		protected override void FillStyleAttributes(CssStyleCollection attributes, IUrlResolutionService urlResolver)
		{
			base.FillStyleAttributes(attributes, urlResolver);
			Padding.Fill(attributes);
			Margin.Fill(attributes);
			if (BackgroundImage.Length > 0)
				attributes.Add("background-image", "url(" + (urlResolver == null ? BackgroundImage : urlResolver.ResolveClientUrl(BackgroundImage)) + ")");
			if (Cursor != Cursors.NotSet)
				attributes.Add("cursor", Cursor == Cursors.Hand ? "pointer" : Cursor.ToString().ToLowerInvariant());
		}
	}
}
