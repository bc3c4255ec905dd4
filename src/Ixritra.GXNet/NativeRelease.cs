// The native release of each handle shell (the decompiled code calls a
// <name>_destroy_external of the engine that no file declares). The shells here hold no native
// object, so there is nothing to release.
namespace Ixritra.GXNet
{
    public partial class CTC { void ctc_destroy_external() { } }
    public partial class CTIN { void ctin_destroy_external() { } }
    public partial class CUSERMETA { void metaUser_destroy_external() { } }
    public partial class CVVEXP { void vvExp_destroy_external() { } }
    public partial class CVOXE { void vox_destroy_external() { } }
    public partial class CSMOD { void smodel_destroy_external() { } }
    public partial class CIMPT { void img_destroy_projection_external() { } }
    public partial class CNGRD { void mapGrid_destroy_external() { } }
    public partial class CKENGRAV { void dimKernel_destroy_external() { } }
}
