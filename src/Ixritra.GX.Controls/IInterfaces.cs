using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace Ixritra.GX.Controls
{
	/// <summary>
	/// Returns true when the input is acceptable. On false the implementer is expected to put the
	/// message to show into strError, which is passed by ref so the delegate can replace it.
	/// </summary>
	public delegate bool InlineValidationDelegate(ref string strError);

	/// <summary>
	/// Custom control for a single line text edit field. Derived classes
	/// implement the options.
	/// </summary>
	public interface IStringControl : IIniParameterControl
	{
		/// <summary>
		/// Get the current value. 
		/// </summary>
		/// <returns>string representation</returns>
		///	<remarks>
		///	Throws an exception if the value can't be converted to the
		///	relevent type (string, int or double)
		///	</remarks>
		string CurrentValue();

		/// <summary>
		/// Set the control to a new value
		/// </summary>
		/// <param name="newValue">string representation</param>
		///	<remarks>
		///	Throws an exception if the value can't be converted from a string to
		///	the relevent type (string, int or double)
		///	</remarks>
		void SetCurrentValue(string newValue);
	}

	/// <summary>
	/// Custom control for a single line text edit field and a button.
	/// </summary>
	public interface IIntControl : IIniParameterControl
	{
		/// <summary>
		/// Get the current value.
		/// </summary>
		/// <returns>value as int</returns>
		int CurrentValue();

		/// <summary>
		/// Set the control to a new value
		/// </summary>
		/// <param name="newValue">the new vaue</param>
		void SetCurrentValue(int newValue);
	}

	/// <summary>
	/// Custom control for a single line text edit field and a button.
	/// </summary>
	public interface IRealControl : IIniParameterControl
	{
		/// <summary>
		/// Get the current value.
		/// </summary>
		/// <returns>the value as a double</returns>
		double CurrentValue();
		
		/// <summary>
		/// Set a new (current) value.
		/// </summary>
		/// <param name="newValue">the new value</param>
		void SetCurrentValue(double newValue);
	}

	#region IParameterControl

	/// <summary>
	/// Parameter control for all controls.
	/// </summary>
	public interface IIniParameterControl
	{
		/// <summary>
		/// The name of the control instance. 
		/// </summary>
		/// <remarks>
		/// Used for registration.
		/// </remarks>
		string Name {get; set;}

		/// <summary>
		/// The INI component that this control is to share.
		/// </summary>
		INI INIComponent
		{
			// Controls that are given the same INI instance read and write the same stored
			// settings.
			get;
			set;
		}
	}
	#endregion IParameterControl

	#region IParamStorage
	/// <summary>
	/// Interface class implemented by AppParameters and PPEManager
	/// </summary>
	public interface IParamStorage
	{
		/// <summary>
		/// Check for existence before calling the matching getter, because the getters return a
		/// bare value and have no way to report a missing entry.
		/// </summary>
		bool bStringParamExists(string strGroup, string strName);
		bool bIntParamExists(string strGroup, string strName);
		bool bDoubleParamExists(string strGroup, string strName);

		/// <summary>
		/// Each type has its own getter and setter, so callers must use the same type to read a
		/// parameter that they used to write it.
		/// </summary>
		int iGetParam(string strGroup, string strName);
		void SetIntParam(string strGroup, string strName, int iValue);

		double dGetParam(string strGroup, string strName);
		void SetDoubleParam(string strGroup, string strName, double dValue);

		string GetParam(string strGroup, string strName);
		void SetParam(string strGroup, string strName, string strValue);

		/// <summary>
		/// Converts between the stored text form of a color and its integer form. The two methods
		/// should round-trip.
		/// </summary>
		int iGetColor(string strValue);
		string strGetColor(int iValue);
	}

	#endregion // IParamStorage

	#region IRequiredControl
	/// <summary>
	/// Raise RequiredChanged whenever Required changes, so listeners such as validation displays
	/// can refresh.
	/// </summary>
	public interface IRequiredControl
	{
		bool Required {get; set;}
		event EventHandler RequiredChanged;
	}
	#endregion IRequiredControl

	#region IDesignContainerControl
	/// <summary>
	/// SnapControl is the child control that the designer should align to, instead of the container
	/// itself.
	/// </summary>
	internal interface IDesignContainerControl
	{
		Control SnapControl {get;}
	}
	#endregion IDesignContainerControl

	#region IDragDropSource
	/// <summary>
	/// Sources drag and drop only with targets that share the same DragDropGroup string.
	/// </summary>
	public interface IDragDropSource
	{
		string DragDropGroup {get;}
		bool IsDragDropCopySource {get;}
		bool IsDragDropMoveSource {get;}

		object[] GetSelectedItems();
		/// <summary>
		/// The source removes its selected rows and adjusts rowIndexToAdjust through the ref
		/// parameter. This keeps a drop index computed before the removal still pointing at the
		/// intended row.
		/// </summary>
		void RemoveSelectedItems(ref int rowIndexToAdjust);
		void OnDropped(DroppedEventArgs e);
	}
	#endregion IDragDropSource
}

namespace Ixritra.GX.Controls.Helpers
{
	#region I3DViewInteracter
	/// <summary>
	/// Interface to handle controls that need to be aware of a 3D view.
	/// </summary>
	public interface I3DViewInteracter
	{
		/// <summary>
		/// Perform a selection on the 3D view. X and Y are in client area view coordinates measured
		/// in pixels with the upper left corner of the view is 0,0.
		/// </summary>
		/// <param name="X">Position of the mouse, left coordinate</param>
		/// <param name="Y">Position of the mouse, top coordinate</param>
		void SelectOn3DView(int X, int Y, Keys modifierKeys);

		/// <summary>
		/// A flag that is set when we are performing a selection. So that we can know to
		/// set whether we are intercepting UI.
		/// </summary>
		bool IsSelectOn3DViewActive {get;}

		/// <summary>
		/// Process KEY. That is a 3D view is allowing the user to select on the 3D view, the
		/// the ESC KEY should do something.
		/// </summary>
		bool ProcessCmdKey(Keys keyData);

		/// <summary>
		/// The new cursor to display when selection is active.
		/// </summary>
		Cursor SelectOn3DViewCursor {get;}

		/// <summary>
		/// An event to notify a listener that the 3D view state has changed.
		/// </summary>
		event EventHandler SelectOn3DViewChanged;

		/// <summary>
		/// Returns the active 3D view file name
		/// </summary>
		string FileName {get;}
	}
	#endregion I3DViewInteracter

	#region callback containers
	// Implement these interfaces to hook the UI controls to a callback container.
	// Note that GetRange isn't guarenteed to be called prior to rendering the UI.

	/// <summary>
	/// Use this to populate combo boxes and list items.
	/// </summary>
	public interface IEnumCallbackContainer
	{
		/// <summary>
		/// The display list is keyed by property name, so one container can serve several combo
		/// boxes.
		/// </summary>
		string [] GetEnumDisplayList(string strPropertyName);
	}

	/// <summary>
	/// Use this to bound int edit boxes.
	/// </summary>
	public interface IInt32RangeCallbackContainer
	{
		/// <summary>
		/// Both bounds are passed by ref, so a container can leave either one unchanged to keep the
		/// caller's default. This may not be called before the control is shown, so the control
		/// needs usable initial bounds.
		/// </summary>
		void GetRange(string strPropertyName, ref int iMin, ref int iMax);
	}

	/// <summary>
	/// Use this to bound double edit boxes.
	/// </summary>
	public interface IDoubleRangeCallbackContainer
	{
		/// <summary>
		/// This follows the same ref-default rule as the Int32 version.
		/// </summary>
		void GetRange(string strPropertyName, ref double dMin, ref double dMax);
	}

	#endregion

	#region IGrowParentAnchorFamilyControlClass
	/// <summary>
	/// The setting Undefined defers to the owner chain, as described on
	/// GrowParentAnchorFamilyBehaviour.
	/// </summary>
	public interface IGrowParentAnchorFamilyControlClass
	{
		GrowParentAnchorFamilyBehaviour GrowthAnchorFamilyBehaviour {get; set;}
	}
	#endregion


}
