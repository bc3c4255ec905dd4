/*
 * Base form whose two constructors each pass a new ParamStorage to BaseForm, with or without pGeo.
 */
using Ixritra.GX.Controls;
using System;

namespace Ixritra.Geochemistry.GUI
{
    public class ParamBaseForm : BaseForm
    {
        public ParamBaseForm()
            : base(new ParamStorage())
        {
        }

        public ParamBaseForm(IntPtr pGeo)
            : base(pGeo, new ParamStorage())
        {
        }
    }
}
