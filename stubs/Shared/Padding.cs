// Stand-in for the maker's shared assembly (Infragistics.WebUI.Shared): the four sides of a
// style's padding or margin, kept in the owning style's view state.
namespace Infragistics.WebUI.Shared
{
	using System.ComponentModel;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	/// <summary>
	/// The padding of a style: one width for each side.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Padding
	{
		private static readonly string[] Sides = { "Top", "Bottom", "Left", "Right" };
		private readonly StateBag bag;
		private readonly string name;

		internal Padding(StateBag bag, string name)
		{
			this.bag = bag;
			this.name = name;
		}

		private Unit Get(string side)
		{
			object o = bag[name + side];
			return o == null ? Unit.Empty : (Unit)o;
		}

		/// <summary>Top side.</summary>
		[NotifyParentProperty(true), DefaultValue(typeof(Unit), "")]
		public Unit Top { get { return Get("Top"); } set { bag[name + "Top"] = value; } }

		/// <summary>Bottom side.</summary>
		[NotifyParentProperty(true), DefaultValue(typeof(Unit), "")]
		public Unit Bottom { get { return Get("Bottom"); } set { bag[name + "Bottom"] = value; } }

		/// <summary>Left side.</summary>
		[NotifyParentProperty(true), DefaultValue(typeof(Unit), "")]
		public Unit Left { get { return Get("Left"); } set { bag[name + "Left"] = value; } }

		/// <summary>Right side.</summary>
		[NotifyParentProperty(true), DefaultValue(typeof(Unit), "")]
		public Unit Right { get { return Get("Right"); } set { bag[name + "Right"] = value; } }

		internal bool IsEmpty
		{
			get { return Top.IsEmpty && Bottom.IsEmpty && Left.IsEmpty && Right.IsEmpty; }
		}

		internal void CopyFrom(Padding from)
		{
			foreach (string side in Sides)
				if (!from.Get(side).IsEmpty)
					bag[name + side] = from.Get(side);
		}

		internal void Reset()
		{
			foreach (string side in Sides)
				bag.Remove(name + side);
		}

		internal void Fill(CssStyleCollection attributes)
		{
			string css = name.ToLowerInvariant() + "-";
			foreach (string side in Sides)
				if (!Get(side).IsEmpty)
					attributes.Add(css + side.ToLowerInvariant(), Get(side).ToString());
		}

		/// <summary>Empty: the property grid shows the sides.</summary>
		public override string ToString()
		{
			return "";
		}
	}

	/// <summary>
	/// The margin of a style: one width for each side.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class Margin : Padding
	{
		internal Margin(StateBag bag) : base(bag, "Margin")
		{
		}
	}
}
