/*
 * Edits a file path property in a property grid through a FilePathDropDown. GetEditStyle asks for
 * a drop-down, and EditValue seeds the control with the current value cast to string. It then
 * blocks in DropDownControl until the drop-down closes and returns the control's CurrentValue.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Ixritra.GX.Project
{
	/// <summary>
	/// Editor for file path property grid controls.
	/// </summary>
	public class FilePathPropertyEditor : UITypeEditor
	{
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      return UITypeEditorEditStyle.DropDown;
    }

    public override bool IsDropDownResizable { get { return true; } }

    public override bool GetPaintValueSupported(ITypeDescriptorContext context)
    {
      return false;
    }

    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      IWindowsFormsEditorService editorService = null;
      if (provider != null)
        editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;

      // With no provider or no editor service, the value comes back unchanged.
      if (editorService != null)
      {
        // A double-click closes the drop-down, which ends the DropDownControl call.
        FilePathDropDown dropDown = new FilePathDropDown() {InitialPath = (string)value, DoubleClickAction = (a, b) => editorService.CloseDropDown()};
        editorService.DropDownControl(dropDown);
        value = dropDown.CurrentValue;
      }

      return value;
    }
	}
}
