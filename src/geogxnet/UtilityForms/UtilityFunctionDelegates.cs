using System.Windows.Forms;

namespace Ixritra.GX.UtilityForms
{
    /// <summary>
    /// An object handler to render an item within a bounded area
    /// </summary>
    /// <param name="oObj">item</param>
    /// <param name="g">graphics object to render item into</param>
    /// <param name="r">bounds within which to render</param>
    public delegate void RenderItemObject(object oObj, System.Drawing.Graphics g, System.Drawing.Rectangle r);

    /// <summary>
    /// An object handler to release an object
    /// </summary>
    /// <param name="oObj">object to be released</param>
    public delegate void  ReleaseItemObject(object oObj);

    /// <summary>
    /// A generic delegate for a general operation on an item object
    /// </summary>
    /// <param name="oObj">item object</param>
    /// <returns>true if success, false if fail</returns>
    public delegate bool GeneralOperationItemObject(object oObj);

    /// <summary>
    /// A delegate to check if an operation is allowed
    /// </summary>
    /// <param name="oObj">item object</param>
    /// <param name="strAction">string representing the action to check for allowed</param>
    /// <returns>true if allowed, false if not</returns>
    public delegate bool AllowGeneralOperationItemObject(object oObj, string strAction);

    /// <summary>
    /// Accessor to convert a ListItem to an item object (effective a ListItem to object cast)
    /// </summary>
    /// <param name="oItem">item to convert</param>
    /// <returns>converted item</returns>
    public delegate object GetItemObject(ListItem oItem);
}
