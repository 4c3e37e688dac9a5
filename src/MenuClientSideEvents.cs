namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web.UI;
	using Infragistics.WebUI.Design;

	/// <summary>
	/// The UltraWebMenu client side events: each names a script function that the menu's client
	/// script calls at that point. A handler that returns true cancels the click, check or
	/// sub-menu display it is told of.
	/// </summary>
	[Serializable]
	public class MenuClientSideEvents : IStateManager
	{
		private bool _isTrackingViewState;
		private StateBag _viewState;

		/// <summary>
		/// The handlers, kept under their property names.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				if (_viewState == null)
				{
					_viewState = new StateBag(false);
					if (_isTrackingViewState)
						((IStateManager)_viewState).TrackViewState();
				}
				return _viewState;
			}
		}

		/// <summary>Called once the menu is set up in the page.</summary>
		[ClientSideEventArguments("menuId"), NotifyParentProperty(true), DefaultValue("")]
		public string InitializeMenu
		{
			get { return (string)ViewState["InitializeMenu"]; }
			set { ViewState["InitializeMenu"] = value; }
		}

		/// <summary>Called when an item is clicked, before the post back or navigation.</summary>
		[ClientSideEventArguments("menuId, itemId"), NotifyParentProperty(true), DefaultValue("")]
		public string ItemClick
		{
			get { return (string)ViewState["ItemClick"]; }
			set { ViewState["ItemClick"] = value; }
		}

		/// <summary>Called when an item's check box changes.</summary>
		[ClientSideEventArguments("menuId, itemId, bChecked"), NotifyParentProperty(true), DefaultValue("")]
		public string ItemChecked
		{
			get { return (string)ViewState["ItemChecked"]; }
			set { ViewState["ItemChecked"] = value; }
		}

		/// <summary>Called when the mouse enters or leaves an item.</summary>
		[ClientSideEventArguments("menuId, itemId, bHover"), NotifyParentProperty(true), DefaultValue("")]
		public string ItemHover
		{
			get { return (string)ViewState["ItemHover"]; }
			set { ViewState["ItemHover"] = value; }
		}

		/// <summary>Called before a sub-menu is shown or hidden.</summary>
		[ClientSideEventArguments("menuId, itemId, bShow"), NotifyParentProperty(true), DefaultValue("")]
		public string SubMenuDisplay
		{
			get { return (string)ViewState["SubMenuDisplay"]; }
			set { ViewState["SubMenuDisplay"] = value; }
		}

		/// <summary>Empty, so the property grid shows no summary text.</summary>
		public override string ToString()
		{
			return "";
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return _isTrackingViewState; }
		}

		void IStateManager.LoadViewState(object savedState)
		{
			((IStateManager)ViewState).LoadViewState(savedState);
		}

		object IStateManager.SaveViewState()
		{
			return _viewState == null ? null : ((IStateManager)_viewState).SaveViewState();
		}

		void IStateManager.TrackViewState()
		{
			_isTrackingViewState = true;
			if (_viewState != null)
				((IStateManager)_viewState).TrackViewState();
		}
	}

	/// <summary>
	/// How a sub-menu appears: faded in over a time, partly transparent, with a shadow. The
	/// client script applies these when it opens a sub-menu.
	/// </summary>
	[Serializable]
	public class ExpandEffects
	{
		private int duration;
		private int opacity = 100;
		private Color shadowColor = Color.Empty;
		private int shadowWidth;

		/// <summary>Milliseconds the sub-menu takes to fade in; 0 shows it at once.</summary>
		[DefaultValue(0), NotifyParentProperty(true)]
		public int Duration
		{
			get { return duration; }
			set { duration = value; }
		}

		/// <summary>Opacity of the open sub-menu, from 0 to 100.</summary>
		[DefaultValue(100), NotifyParentProperty(true)]
		public int Opacity
		{
			get { return opacity; }
			set { opacity = value; }
		}

		/// <summary>Colour of the sub-menu's shadow; none when empty.</summary>
		[DefaultValue(typeof(Color), ""), NotifyParentProperty(true)]
		public Color ShadowColor
		{
			get { return shadowColor; }
			set { shadowColor = value; }
		}

		/// <summary>Width in pixels of the sub-menu's shadow.</summary>
		[DefaultValue(0), NotifyParentProperty(true)]
		public int ShadowWidth
		{
			get { return shadowWidth; }
			set { shadowWidth = value; }
		}

		/// <summary>Empty, so the property grid shows no summary text.</summary>
		public override string ToString()
		{
			return "";
		}

		internal object SaveState()
		{
			return new object[] { duration, opacity, shadowColor.IsEmpty ? "" : ColorTranslator.ToHtml(shadowColor), shadowWidth };
		}

		internal void LoadState(object state)
		{
			object[] s = (object[])state;
			duration = (int)s[0];
			opacity = (int)s[1];
			shadowColor = ((string)s[2]).Length == 0 ? Color.Empty : ColorTranslator.FromHtml((string)s[2]);
			shadowWidth = (int)s[3];
		}
	}
}
