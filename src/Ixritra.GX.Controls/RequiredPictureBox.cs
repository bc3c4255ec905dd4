/*
 * Picture box subclass kept out of the designer toolbox, adding no members.
 */
using System.ComponentModel;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.Controls {
    [ToolboxItem(false)]
    [Translation("core", "GX/Controls")]
    class RequiredPictureBox : TranslatePictureBox {

    }


}
