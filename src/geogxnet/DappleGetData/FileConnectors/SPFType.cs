/*
 * Declares a three-value enum and two internal interfaces, each requiring only a parameterless
 * Display method.
 */
using System.Windows.Forms;

namespace Ixritra.GX.DappleGetData.FileConnectors
{
    public enum SPFType { Unknown, Shape, Tab }

    internal interface OpenPicture
    {
        void Display();
    }

    internal interface OpenSection
    {        
        void Display();
    }
}
