/*
 * Stores the script text for each client-side tree event as a string in a StateBag that is created
 * on first use, so the values travel with ASP.NET view state through the IStateManager members at
 * the end. Each handler property reads and writes one case-sensitive key named after itself, and a
 * key that was never set reads back as null. Reset, CopyFrom and CopyFromSerializable assign
 * eighteen of the twenty-five handlers in bulk and leave the seven drag handlers alone. As with
 * any StateBag, only values written after TrackViewState has been called are marked dirty and
 * reach SaveViewState, so values set before tracking starts are not saved.
 */
namespace Infragistics.WebUI.UltraWebNavigator
{
	using System;
	using System.Web;
	using System.Web.UI;
	using System.ComponentModel;
	using Infragistics.WebUI.Design;

	using System.Diagnostics.CodeAnalysis;

	/// <summary>
	/// The UltraWebTree client side events. This class is used to set client side
	/// events that are executed at specific points of the WebTree lifetime.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "Generated")]
	[Serializable]
	public class TreeClientSideEvents : IStateManager
	{
		// Constant containing the fully qualified name of the custom UITypeEditor
		const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Infragistics.WebUI.Design.v4.3, Version=4.3.20043.1105, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		#region IStateManagement 

		/// <summary>
		/// Only IStateManager.TrackViewState sets this. The ViewState getter reads it so that a bag
		/// created after tracking began tracks from the start.
		/// </summary>
		private bool _isTrackingViewState;
		/// <summary>
		/// Stays null until a property is read or written or LoadViewState runs. That is what lets
		/// SaveViewState return null for an instance nobody has touched.
		/// </summary>
		private StateBag _viewState;

		/// <summary>
		/// A protected method to return the viewstate of this object.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				// The bag is created lazily, so an instance that is never used carries no bag at
				// all.
				if (_viewState == null)
				{
					// Passing false makes the keys case-sensitive, so each property must keep
					// using exactly the key it was saved under. Changing a key string makes that
					// handler lose the values saved under the old key.
					_viewState = new StateBag(false);

					//If already tracking, then ensure we track it as well.
					if (_isTrackingViewState)
						((IStateManager) _viewState).TrackViewState();
				}

				// The getter never returns null, so callers can index it directly.
				return _viewState;
			}
		}

		#endregion // IStateManagement

		/// <summary>
		/// Every handler property follows one pattern: the script text lives in ViewState under a
		/// key equal to the property name. The LocalizedDescription key is resolved through SR,
		/// which falls back to the key text itself when no resource matches. The Editor attribute
		/// names its type by string, so this assembly needs no compile-time reference to the
		/// editor's assembly.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Generated")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_DragStart")]
		[ClientSideEventArgumentsAttribute("oTree, oNode, oDataTransfer, oEvent")]
		[NotifyParentProperty(true), DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string DragStart
		{
			get
			{
				object obj = ViewState["DragStart"];
				// An unset key yields null, not the declared DefaultValue of "". Callers can
				// therefore tell a handler that was never assigned from one that was cleared to
				// empty, and CopyFromSerializable depends on that difference.
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				// A write made while tracking is on marks the entry dirty, and that is what makes
				// the value show up in SaveViewState.
				this.ViewState["DragStart"] = value;
			}
		}

		/// <summary>
		/// This property and the next five complete the seven drag handlers, which all declare the
		/// same argument list as DragStart. None of them is touched by Reset, CopyFrom or
		/// CopyFromSerializable, so they are copied or cleared only by assigning them one by one.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Generated")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_Drag")]
		[ClientSideEventArgumentsAttribute("oTree, oNode, oDataTransfer, oEvent")]
		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string Drag
		{
			get
			{
				object obj = ViewState["Drag"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["Drag"] = value;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Generated")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_Drop")]
		[ClientSideEventArgumentsAttribute("oTree, oNode, oDataTransfer, oEvent")]
		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string Drop
		{
			get
			{
				object obj = ViewState["Drop"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["Drop"] = value;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Generated")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_DragEnd")]
		[ClientSideEventArgumentsAttribute("oTree, oNode, oDataTransfer, oEvent")]
		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string DragEnd
		{
			get
			{
				// The key string must match the property name exactly, as for every handler,
				// because the bag compares keys case-sensitively.
				object obj = ViewState["DragEnd"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["DragEnd"] = value;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Generated")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_DragEnter")]
		[ClientSideEventArgumentsAttribute("oTree, oNode, oDataTransfer, oEvent")]
		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string DragEnter
		{
			get
			{
				object obj = ViewState["DragEnter"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["DragEnter"] = value;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Generated")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_DragLeave")]
		[ClientSideEventArgumentsAttribute("oTree, oNode, oDataTransfer, oEvent")]
		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string DragLeave
		{
			get
			{
				object obj = ViewState["DragLeave"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["DragLeave"] = value;
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Generated")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_DragOver")]
		[ClientSideEventArgumentsAttribute("oTree, oNode, oDataTransfer, oEvent")]
		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string DragOver
		{
			get
			{
				object obj = ViewState["DragOver"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["DragOver"] = value;
			}
		}

		/// <summary>
		/// The eighteen properties from here through DemandLoad are the ones the bulk methods below
		/// handle, and they appear there in this same order. A new handler takes part only if a
		/// line is added to each of Reset, CopyFrom and CopyFromSerializable.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_AfterBeginNodeEdit")]
		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArgumentsAttribute("treeId, nodeId")]
		public string AfterBeginNodeEdit
		{
			get
			{
				object obj = ViewState["AfterBeginNodeEdit"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["AfterBeginNodeEdit"] = value;
			}
		}

		[LocalizedDescription("LD_TreeClientSideEvents_P_AfterEndNodeEdit")]
		[ClientSideEventArgumentsAttribute("treeId, nodeId")]
		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string AfterEndNodeEdit
		{
			get
			{
				object obj = ViewState["AfterEndNodeEdit"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["AfterEndNodeEdit"] = value;
			}
		}

		[ClientSideEventArgumentsAttribute("treeId, nodeId")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_AfterNodeSelectionChange")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty (true), DefaultValue ("")]
		public string AfterNodeSelectionChange
		{
			get
			{
				object obj = ViewState["AfterNodeSelectionChange"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["AfterNodeSelectionChange"] = value;
			}
		}

		[LocalizedDescription("LD_TreeClientSideEvents_P_AfterNodeUpdate")]
		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArgumentsAttribute("treeId, nodeId")]
		public string AfterNodeUpdate
		{
			get
			{
				object obj = ViewState["AfterNodeUpdate"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["AfterNodeUpdate"] = value;
			}
		}

		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArgumentsAttribute("treeId, nodeId")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_BeforeBeginNodeEdit")]
		public string BeforeBeginNodeEdit
		{
			get
			{
				object obj = ViewState["BeforeBeginNodeEdit"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["BeforeBeginNodeEdit"] = value;
			}
		}

		/// <summary>
		/// Its declared argument list adds newValue to treeId and nodeId, while AfterEndNodeEdit
		/// declares only the two ids.
		/// </summary>
		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArgumentsAttribute("treeId, nodeId, newValue")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_BeforeEndNodeEdit")]
		public string BeforeEndNodeEdit
		{
			get
			{
				object obj = ViewState["BeforeEndNodeEdit"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["BeforeEndNodeEdit"] = value;
			}
		}

		/// <summary>
		/// Declares both the old and the new node id, where AfterNodeSelectionChange declares a
		/// single nodeId.
		/// </summary>
		[ClientSideEventArgumentsAttribute("treeId, oldNodeId, newNodeId")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty (true), DefaultValue ("")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_BeforeNodeSelectionChange")]
		public string BeforeNodeSelectionChange
		{
			get
			{
				object obj = ViewState["BeforeNodeSelectionChange"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["BeforeNodeSelectionChange"] = value;
			}
		}

		[ClientSideEventArgumentsAttribute("treeId, nodeId, newValue")]
		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_TreeClientSideEvents_P_BeforeNodeUpdate")]
		public string BeforeNodeUpdate
		{
			get
			{
				object obj = ViewState["BeforeNodeUpdate"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["BeforeNodeUpdate"] = value;
			}
		}

		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArgumentsAttribute("treeId, nodeId, bChecked")]
		[NotifyParentProperty (true), DefaultValue ("")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_NodeChecked")]
		public string NodeChecked
		{
			get
			{
				object obj = ViewState["NodeChecked"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["NodeChecked"] = value;
			}
		}

		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArgumentsAttribute("treeId, nodeId, keyCode")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_EditKeyDown")]
		public string EditKeyDown
		{
			get
			{
				object obj = ViewState["EditKeyDown"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["EditKeyDown"] = value;
			}
		}

		[ClientSideEventArgumentsAttribute("treeId, nodeId, keyCode")]
		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_TreeClientSideEvents_P_EditKeyUp")]
		public string EditKeyUp
		{
			get
			{
				object obj = ViewState["EditKeyUp"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["EditKeyUp"] = value;
			}
		}

		/// <summary>
		/// The only handler here whose declared argument list is just treeId, with no node id or
		/// key code.
		/// </summary>
		[NotifyParentProperty (true), DefaultValue ("")]
		[ClientSideEventArgumentsAttribute("treeId")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_InitializeTree")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string InitializeTree
		{
			get
			{
				object obj = ViewState["InitializeTree"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["InitializeTree"] = value;
			}
		}

		[NotifyParentProperty (true), DefaultValue ("")]
		[ClientSideEventArgumentsAttribute("treeId, keyCode")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_TreeClientSideEvents_P_KeyDown")]
		public string KeyDown
		{
			get
			{
				object obj = ViewState["KeyDown"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["KeyDown"] = value;
			}
		}

		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty (true), DefaultValue ("")]
		[ClientSideEventArgumentsAttribute("treeId, keyCode")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_KeyUp")]
		public string KeyUp
		{
			get
			{
				object obj = ViewState["KeyUp"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["KeyUp"] = value;
			}
		}

		/// <summary>
		/// The only handler whose declared argument list includes button.
		/// </summary>
		[NotifyParentProperty (true), DefaultValue ("")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[ClientSideEventArgumentsAttribute("treeId, nodeId, button")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_NodeClick")]
		public string NodeClick
		{
			get
			{
				object obj = ViewState["NodeClick"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["NodeClick"] = value;
			}
		}

		[ClientSideEventArgumentsAttribute("treeId, nodeId")]
		[NotifyParentProperty (true), DefaultValue ("")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_NodeCollapse")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string NodeCollapse
		{
			get
			{
				object obj = ViewState["NodeCollapse"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["NodeCollapse"] = value;
			}
		}

		[ClientSideEventArgumentsAttribute("treeId, nodeId")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty (true), DefaultValue ("")]
		[LocalizedDescription("LD_TreeClientSideEvents_P_NodeExpand")]
		public string NodeExpand
		{
			get
			{
				object obj = ViewState["NodeExpand"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["NodeExpand"] = value;
			}
		}


		/// <summary>
		/// The last of the eighteen bulk-handled properties, and each bulk method ends with it too.
		/// </summary>
		[LocalizedDescription("LD_TreeClientSideEvents_P_DemandLoad")]
		[ClientSideEventArgumentsAttribute("treeId, nodeId")]
		[Editor(ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		[NotifyParentProperty (true), DefaultValue ("")]
		public string DemandLoad
		{
			get
			{
				object obj = ViewState["DemandLoad"];
				return (obj == null) ? null : (string) obj;
			}

			set
			{
				this.ViewState["DemandLoad"] = value;
			}
		}

		public override string ToString() 
		{
			
			// Returns the same empty string whatever handlers are set, so the object's text form
			// never shows its contents.
			return "";
		}

		/// <summary>
		/// Resets the client side event handlers to empty strings.
		/// </summary>
		public void Reset()
		{
			// Assigns "" rather than null, so after Reset each of these reads back as set but
			// empty. A later CopyFromSerializable from this instance therefore copies the empty
			// values over the target's handlers. The drag handlers are not listed and keep
			// whatever they held.
			AfterBeginNodeEdit = "";
			AfterEndNodeEdit = "";
			AfterNodeSelectionChange = "" ;
			AfterNodeUpdate	= "";	
			BeforeBeginNodeEdit = "";
			BeforeEndNodeEdit = "";
			BeforeNodeSelectionChange = ""; 
			BeforeNodeUpdate = "";		
			NodeChecked = "";
			EditKeyDown = "" ;
			EditKeyUp = "";		
			InitializeTree = "";		
			KeyDown	= "" ;
			KeyUp = "";				
			NodeClick = "";			
			NodeCollapse = "";		
			NodeExpand = "";
			DemandLoad = "";
		}
		
		/// <summary>
		/// Copies the client side event handlers from another 
		/// TreeClientSideEvents instance.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Generated")]
		public TreeClientSideEvents CopyFrom(TreeClientSideEvents passin)
		{
			// passin must not be null, because its first property read would throw
			// NullReferenceException. Values are copied exactly as read, nulls included, unlike
			// CopyFromSerializable, which skips nulls.
			AfterBeginNodeEdit = passin.AfterBeginNodeEdit;
			AfterEndNodeEdit = passin.AfterEndNodeEdit;
			AfterNodeSelectionChange = passin.AfterNodeSelectionChange ;
			AfterNodeUpdate				= passin.AfterNodeUpdate;		
			BeforeBeginNodeEdit = passin.BeforeBeginNodeEdit;
			BeforeEndNodeEdit = passin.BeforeEndNodeEdit;
			BeforeNodeSelectionChange = passin.BeforeNodeSelectionChange; 
			BeforeNodeUpdate = passin.BeforeNodeUpdate;		
			NodeChecked = passin.NodeChecked;
			EditKeyDown = passin.EditKeyDown ;
			EditKeyUp = passin.EditKeyUp;		
			InitializeTree = passin.InitializeTree;		
			KeyDown	= passin.KeyDown ;
			KeyUp = passin.KeyUp;				
			NodeClick = passin.NodeClick;			
			NodeCollapse = passin.NodeCollapse;		
			NodeExpand = passin.NodeExpand;
			DemandLoad = passin.DemandLoad;
		
			// Returns the source instance, not this one, so a caller chaining on the result keeps
			// working with passin.
			return passin;
		}

		/// <summary>
		/// Copies the client side event handlers that are set (not null) 
		/// from another TreeClientSideEvents instance.
		/// </summary>
		internal TreeClientSideEvents CopyFromSerializable(TreeClientSideEvents passin)
		{
			// Only non-null values are copied. A handler that passin never set leaves ours
			// unchanged, while one set to "" overwrites ours with empty. For example, if ours
			// holds "f();" and passin.NodeClick is null, ours stays "f();"; if passin.NodeClick is
			// "", ours becomes "".
			if (passin.AfterBeginNodeEdit != null)
				AfterBeginNodeEdit = passin.AfterBeginNodeEdit;
			if (passin.AfterEndNodeEdit != null)
				AfterEndNodeEdit = passin.AfterEndNodeEdit;
			if (passin.AfterNodeSelectionChange != null)
				AfterNodeSelectionChange = passin.AfterNodeSelectionChange ;
			if (passin.AfterNodeUpdate != null)
				AfterNodeUpdate				= passin.AfterNodeUpdate;		
			if (passin.BeforeBeginNodeEdit != null)
				BeforeBeginNodeEdit = passin.BeforeBeginNodeEdit;
			if (passin.BeforeEndNodeEdit != null)
				BeforeEndNodeEdit = passin.BeforeEndNodeEdit;
			if (passin.BeforeNodeSelectionChange != null)
				BeforeNodeSelectionChange = passin.BeforeNodeSelectionChange; 
			if (passin.BeforeNodeUpdate != null)
				BeforeNodeUpdate = passin.BeforeNodeUpdate;		
			if (passin.NodeChecked != null)
				NodeChecked = passin.NodeChecked;
			if (passin.EditKeyDown != null)
				EditKeyDown = passin.EditKeyDown ;
			if (passin.EditKeyUp != null)
				EditKeyUp = passin.EditKeyUp;		
			if (passin.InitializeTree != null)
				InitializeTree = passin.InitializeTree;		
			if (passin.KeyDown != null)
				KeyDown	= passin.KeyDown ;
			if (passin.KeyUp != null)
				KeyUp = passin.KeyUp;				
			if (passin.NodeClick != null)
				NodeClick = passin.NodeClick;			
			if (passin.NodeCollapse != null)
				NodeCollapse = passin.NodeCollapse;		
			if (passin.NodeExpand != null)
				NodeExpand = passin.NodeExpand;
			if (passin.DemandLoad != null)
				DemandLoad = passin.DemandLoad;
		
			// Like CopyFrom, this returns passin rather than this instance.
			return passin;
		}

		#region IStateManager Implementation

		/// <summary>
		/// Reports the flag set by TrackViewState rather than asking the bag, so it reads true even
		/// while no bag exists yet.
		/// </summary>
		bool IStateManager.IsTrackingViewState
		{
			get { return _isTrackingViewState; }
		}

		/// <summary>
		/// Goes through the ViewState property rather than _viewState, so a bag exists to receive
		/// the data. If tracking already began, the new bag starts tracking before it loads.
		/// </summary>
		void IStateManager.LoadViewState(object savedState)
		{
			((IStateManager)ViewState).LoadViewState(savedState);
		}

		object IStateManager.SaveViewState()
		{
			// With no bag ever created there is nothing to save, so null is returned. Because any
			// property read creates a bag, after any access the bag's own SaveViewState decides
			// what is kept.
			if (_viewState != null)
			{
				return ((IStateManager) _viewState).SaveViewState();
			}
			else
			{
				return null;
			}
		}

		void IStateManager.TrackViewState()
		{
			// The flag is set first so that a bag created later by the ViewState getter also
			// starts tracking. An existing bag is switched on directly below.
			_isTrackingViewState = true;

			if (_viewState != null)
			{
				((IStateManager) _viewState).TrackViewState();
			}
		}
		#endregion // IStateManager Implementation
	}
}
