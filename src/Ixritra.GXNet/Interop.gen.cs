/*
 * Wraps integer handles in managed classes derived from CHANDLE, and each class passes its
 * constructor arguments (the handle and, where given, the bDestroy flag) unchanged to the matching
 * base constructor. Some classes also override Dispose(bool). With true, they call a private
 * forwarding method that calls a second method; with false, they call that second method directly.
 * In both cases base.Dispose runs afterwards in a finally block. Classes without this override
 * leave disposal entirely to CHANDLE. Because every class repeats one shape, a change to the
 * cleanup order in one class usually needs the same change in the others.
 */
namespace Ixritra.GXNet
{
	using System.Runtime.ExceptionServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using Microsoft.VisualC;
	using geoexceptions;

	public partial class CLTB : CHANDLE
	{
		/// <summary>
		/// Passes both arguments through unchanged. CLTB adds no checks, so a zero or negative
		/// handle is accepted here, and any validation is left to the CHANDLE constructor.
		/// </summary>
		public CLTB(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		/// <summary>
		/// Leaves the bDestroy choice to the one-argument CHANDLE constructor, so its behaviour
		/// decides whether this handle is released later.
		/// </summary>
		public CLTB(int iHandle) : 
				base(iHandle)
		{
		}
    
		/// <summary>
		/// Protected, so only derived classes and other parts of this partial class can create a
		/// CLTB without a handle. The base parameterless constructor sets the starting state.
		/// </summary>
		protected CLTB() : 
				base()
		{
		}
    
		/// <summary>
		/// The new modifier keeps this private method from being bound to any inherited member
		/// named dtb. Dispose(true) reaches dtc only through this method, so the true path has an
		/// entry point separate from the false path.
		/// </summary>
		private new void dtb()
		{
			dtc();
		}
    
		/// <summary>
		/// On runtimes that honour this attribute, corrupted-state exceptions such as access
		/// violations from native cleanup can reach this method's exception handling. The method
		/// has only finally blocks, so such an exception still propagates after base.Dispose has
		/// run.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			// Under the usual dispose pattern, true means disposal was requested through Dispose()
			// and false means it came from a finalizer. Both branches end up in dtc, and the flag
			// is passed unchanged to base.Dispose.
			if ((e != false))
			{
				try
				{
					// If dtb throws, the finally block still calls base.Dispose(true), and the
					// exception then continues to the caller.
					this.dtb();
				}
				finally
				{
					// Runs after the class-specific step, so CHANDLE's teardown never comes before
					// dtc on this path.
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					// Calls dtc directly and skips dtb, so the false path does not depend on the
					// forwarding method.
					this.dtc();
				}
				finally
				{
					// Passes false so the base also follows its non-explicit path. It runs even if
					// dtc throws.
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CVOX : CHANDLE
	{
		public CVOX(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CVOX(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CVOX() : 
				base()
		{
		}
    
		private new void dtd()
		{
			dte();
		}
    
		/// <summary>
		/// Same shape as CLTB. True runs dtd, which forwards to dte; false calls dte directly. In
		/// either case base.Dispose gets the same flag inside a finally block.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dtd();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dte();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public class CEUL3 : CHANDLE
	{
		/// <summary>
		/// CEUL3 only forwards constructor arguments and overrides nothing, so its disposal is
		/// exactly CHANDLE's.
		/// </summary>
		public CEUL3(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CEUL3(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CEUL3() : 
				base()
		{
		}
	}
    
	public class CEXT : CHANDLE
	{
		/// <summary>
		/// A constructor-only wrapper like CEUL3. No class-specific release step runs before the
		/// base's.
		/// </summary>
		public CEXT(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CEXT(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CEXT() : 
				base()
		{
		}
	}
    
	public partial class CFFT : CHANDLE
	{
		public CFFT(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CFFT(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CFFT() : 
				base()
		{
		}
    
		/// <summary>
		/// Used only on the true path. The else branch of Dispose calls dtg without going through
		/// dtf.
		/// </summary>
		private new void dtf()
		{
			dtg();
		}
    
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dtf();
				}
				finally
				{
					// Base disposal follows dtf even when dtf throws.
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dtg();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public class CFFT2 : CHANDLE
	{
		/// <summary>
		/// Unlike CFFT, this class has no Dispose override, so releasing the handle depends only on
		/// CHANDLE.
		/// </summary>
		public CFFT2(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CFFT2(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CFFT2() : 
				base()
		{
		}
	}
    
	public partial class CPG : CHANDLE
	{
		public CPG(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CPG(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CPG() : 
				base()
		{
		}
    
		private new void dth()
		{
			dti();
		}
    
		/// <summary>
		/// With true the call goes through dth to dti; with false it goes straight to dti.
		/// base.Dispose receives the same flag last in each case.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dth();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dti();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CTR : CHANDLE
	{
		public CTR(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CTR(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CTR() : 
				base()
		{
		}
    
		private new void dtj()
		{
			dtk();
		}
    
		/// <summary>
		/// Follows the CLTB sequence with dtj forwarding to dtk. The finally blocks make sure base
		/// teardown follows on both paths.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dtj();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dtk();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CFLT : CHANDLE
	{
		public CFLT(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CFLT(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CFLT() : 
				base()
		{
		}
    
		private new void dtl()
		{
			dtm();
		}
    
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dtl();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					// On the false path dtm is called without dtl. An exception from it still lets
					// base.Dispose(false) run before the exception leaves the method.
					this.dtm();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CGER : CHANDLE
	{
		public CGER(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CGER(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CGER() : 
				base()
		{
		}
    
		private new void dtn()
		{
			dto();
		}
    
		/// <summary>
		/// Uses dtn to forward to dto when disposing explicitly, and calls dto directly otherwise.
		/// Either way the base is disposed afterwards.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dtn();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dto();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CGIS : CHANDLE
	{
		/// <summary>
		/// The constructors only forward. The Dispose override below runs dtq before the base's
		/// release on both paths.
		/// </summary>
		public CGIS(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CGIS(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CGIS() : 
				base()
		{
		}
    
		private new void dtp()
		{
			dtq();
		}
    
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dtp();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dtq();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CGOLEDB : CHANDLE
	{
		public CGOLEDB(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CGOLEDB(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CGOLEDB() : 
				base()
		{
		}
    
		private new void dtr()
		{
			dts();
		}
    
		/// <summary>
		/// Same two-branch disposal. dtr forwards to dts for true, dts is called directly for
		/// false, and base.Dispose follows in a finally block.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dtr();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dts();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public class CGMSYS : CHANDLE
	{
		/// <summary>
		/// Constructor-only wrapper; disposal comes entirely from CHANDLE.
		/// </summary>
		public CGMSYS(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CGMSYS(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CGMSYS() : 
				base()
		{
		}
	}
    
	public class CGU : CHANDLE
	{
		/// <summary>
		/// Forwards the handle and flag and nothing else, so there is no class-specific cleanup.
		/// </summary>
		public CGU(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CGU(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CGU() : 
				base()
		{
		}
	}
    
	public class CGUI : CHANDLE
	{
		/// <summary>
		/// Has no Dispose override, so only the base class handles release for CGUI instances.
		/// </summary>
		public CGUI(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CGUI(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CGUI() : 
				base()
		{
		}
	}
    
	public partial class CIP : CHANDLE
	{
		public CIP(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CIP(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CIP() : 
				base()
		{
		}
    
		private new void dtt()
		{
			dtu();
		}
    
		/// <summary>
		/// dtt is the explicit-path entry to dtu. The false branch calls dtu itself, and
		/// base.Dispose runs last in both cases.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dtt();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dtu();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class C3DN : CHANDLE
	{
		public C3DN(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public C3DN(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected C3DN() : 
				base()
		{
		}
    
		private new void dtv()
		{
			dtw();
		}
    
		/// <summary>
		/// Same ordering as the other partial classes: dtw runs first (through dtv when e is true),
		/// then base.Dispose(e).
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dtv();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dtw();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CHMAP : CHANDLE
	{
		public CHMAP(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CHMAP(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CHMAP() : 
				base()
		{
		}
    
		private new void dtx()
		{
			dty();
		}
    
		/// <summary>
		/// With true the call goes through dtx to dty; with false dty is called directly. The
		/// finally blocks keep base teardown from being skipped by an exception.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dtx();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dty();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CHTTP : CHANDLE
	{
		public CHTTP(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CHTTP(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CHTTP() : 
				base()
		{
		}
    
		private new void dtz()
		{
			dua();
		}
    
		/// <summary>
		/// dtz forwards to dua on the true path and dua is called directly on the false path, with
		/// base.Dispose afterwards in both.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dtz();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dua();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CHGD : CHANDLE
	{
		public CHGD(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CHGD(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CHGD() : 
				base()
		{
		}
    
		private new void dub()
		{
			duc();
		}
    
		/// <summary>
		/// dub is the forwarding method for explicit disposal and duc is called directly otherwise.
		/// base.Dispose always follows, even if duc throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dub();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.duc();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CHXYZ : CHANDLE
	{
		public CHXYZ(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CHXYZ(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CHXYZ() : 
				base()
		{
		}
    
		private new void dud()
		{
			due();
		}
    
		/// <summary>
		/// Same layout: dud leads to due when e is true, due runs alone when e is false, and the
		/// base then receives e.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dud();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.due();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CIEXP : CHANDLE
	{
		public CIEXP(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CIEXP(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CIEXP() : 
				base()
		{
		}
    
		private new void duf()
		{
			dug();
		}
    
		/// <summary>
		/// duf forwards to dug for explicit disposal. The false path calls dug directly, and both
		/// then run base.Dispose in finally.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.duf();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dug();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CIGRF : CHANDLE
	{
		public CIGRF(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CIGRF(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CIGRF() : 
				base()
		{
		}
    
		private new void duh()
		{
			dui();
		}
    
		/// <summary>
		/// duh forwards to dui, and the structure of both branches matches CLTB.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.duh();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dui();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public class CIMU : CHANDLE
	{
		/// <summary>
		/// No override here, so whatever CHANDLE does on Dispose is all that happens for CIMU.
		/// </summary>
		public CIMU(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CIMU(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CIMU() : 
				base()
		{
		}
	}
    
	public class CINTERNET : CHANDLE
	{
		/// <summary>
		/// Constructor-only wrapper with no disposal step of its own.
		/// </summary>
		public CINTERNET(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CINTERNET(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CINTERNET() : 
				base()
		{
		}
	}
    
	public class CIPGUI : CHANDLE
	{
		/// <summary>
		/// Forwards constructors only, so CHANDLE governs its lifetime.
		/// </summary>
		public CIPGUI(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CIPGUI(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CIPGUI() : 
				base()
		{
		}
	}
    
	public partial class CKGRD : CHANDLE
	{
		public CKGRD(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CKGRD(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CKGRD() : 
				base()
		{
		}
    
		private new void duj()
		{
			duk();
		}
    
		/// <summary>
		/// duj leads to duk when e is true, duk is called directly when e is false, and
		/// base.Dispose(e) follows in finally.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.duj();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.duk();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CLAYOUT : CHANDLE
	{
		public CLAYOUT(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CLAYOUT(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CLAYOUT() : 
				base()
		{
		}
    
		private new void dul()
		{
			dum();
		}
    
		/// <summary>
		/// dul forwards to dum on the explicit path. Base teardown always runs after the class
		/// step.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dul();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dum();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CLL2 : CHANDLE
	{
		public CLL2(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CLL2(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CLL2() : 
				base()
		{
		}
    
		private new void dun()
		{
			duo();
		}
    
		/// <summary>
		/// dun forwards to duo when e is true. The else branch calls duo directly, and base.Dispose
		/// still runs if duo throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dun();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.duo();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public class CLMSG : CHANDLE
	{
		/// <summary>
		/// No Dispose override, so CLMSG adds nothing to CHANDLE's release.
		/// </summary>
		public CLMSG(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CLMSG(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CLMSG() : 
				base()
		{
		}
	}
    
	public partial class CLPT : CHANDLE
	{
		public CLPT(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CLPT(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CLPT() : 
				base()
		{
		}
    
		private new void dup()
		{
			duq();
		}
    
		/// <summary>
		/// dup forwards to duq for true and duq is called directly for false. base.Dispose is last
		/// in both branches.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dup();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.duq();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CMAPL : CHANDLE
	{
		public CMAPL(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CMAPL(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CMAPL() : 
				base()
		{
		}
    
		private new void dur()
		{
			dus();
		}
    
		/// <summary>
		/// dur forwards to dus, following the same try/finally ordering as the other overrides.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dur();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dus();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public class CMISC : CHANDLE
	{
		/// <summary>
		/// Constructor-only wrapper; disposal is inherited unchanged.
		/// </summary>
		public CMISC(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CMISC(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CMISC() : 
				base()
		{
		}
	}
    
	public partial class CMSTK : CHANDLE
	{
		public CMSTK(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CMSTK(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CMSTK() : 
				base()
		{
		}
    
		private new void dut()
		{
			duu();
		}
    
		/// <summary>
		/// dut forwards to duu on the true path. The finally blocks keep base.Dispose from being
		/// skipped.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dut();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.duu();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public class CSTK : CHANDLE
	{
		/// <summary>
		/// Unlike CMSTK, this class has no Dispose override.
		/// </summary>
		public CSTK(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CSTK(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CSTK() : 
				base()
		{
		}
	}
    
	public partial class CVOXD : CHANDLE
	{
		public CVOXD(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CVOXD(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CVOXD() : 
				base()
		{
		}
    
		private new void duv()
		{
			duw();
		}
    
		/// <summary>
		/// duv leads to duw when disposing explicitly, and duw runs alone otherwise. In both cases
		/// the base is disposed afterwards with the same flag.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.duv();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.duw();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CMVG : CHANDLE
	{
		public CMVG(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CMVG(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CMVG() : 
				base()
		{
		}
    
		private new void dux()
		{
			duy();
		}
    
		/// <summary>
		/// dux forwards to duy, and both branches end with base.Dispose in a finally block.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dux();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.duy();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public class CMVU : CHANDLE
	{
		/// <summary>
		/// Forwards constructor arguments only, so CHANDLE controls release.
		/// </summary>
		public CMVU(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CMVU(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CMVU() : 
				base()
		{
		}
	}
    
	public partial class CPAT : CHANDLE
	{
		public CPAT(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CPAT(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CPAT() : 
				base()
		{
		}
    
		private new void duz()
		{
			dva();
		}
    
		/// <summary>
		/// duz forwards to dva for true and dva is called directly for false. Base teardown follows
		/// even on an exception.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.duz();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dva();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public class CPDF3D : CHANDLE
	{
		/// <summary>
		/// Constructor-only wrapper with no override.
		/// </summary>
		public CPDF3D(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CPDF3D(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CPDF3D() : 
				base()
		{
		}
	}
    
	public partial class CPGEXP : CHANDLE
	{
		public CPGEXP(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CPGEXP(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CPGEXP() : 
				base()
		{
		}
    
		private new void dvb()
		{
			dvc();
		}
    
		/// <summary>
		/// dvb forwards to dvc on the explicit path. The else branch calls dvc directly before
		/// base.Dispose(false).
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dvb();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dvc();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	public class CPGU : CHANDLE
	{

		/// <summary>
		/// Same forwarding as the other wrappers despite the different line layout. CPGU overrides
		/// nothing, so disposal is CHANDLE's alone.
		/// </summary>
		public CPGU(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy)
			: 
				base(iHandle, bDestroy)
		{
		}

		public CPGU(int iHandle)
			: 
				base(iHandle)
		{
		}

		protected CPGU()
			: 
				base()
		{
		}
	}

	public class CPROJ : CHANDLE
	{

		/// <summary>
		/// Constructor-only; handle release for CPROJ is entirely the base's.
		/// </summary>
		public CPROJ(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy)
			: 
				base(iHandle, bDestroy)
		{
		}

		public CPROJ(int iHandle)
			: 
				base(iHandle)
		{
		}

		protected CPROJ()
			: 
				base()
		{
		}
	}

	public class CPRAGA3 : CHANDLE
	{

		/// <summary>
		/// Forwards the handle and flag to CHANDLE and adds no cleanup.
		/// </summary>
		public CPRAGA3(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy)
			: 
				base(iHandle, bDestroy)
		{
		}

		public CPRAGA3(int iHandle)
			: 
				base(iHandle)
		{
		}

		protected CPRAGA3()
			: 
				base()
		{
		}
	}

	public partial class CRGRD : CHANDLE
	{
		public CRGRD(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CRGRD(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CRGRD() : 
				base()
		{
		}
    
		private new void dvd()
		{
			dve();
		}
    
		/// <summary>
		/// dvd forwards to dve for true and dve is called directly for false. base.Dispose(e) runs
		/// in finally in both branches.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dvd();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dve();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
    
	public partial class CSHP : CHANDLE
	{
		public CSHP(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CSHP(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CSHP() : 
				base()
		{
		}
    
		private new void dvf()
		{
			dvg();
		}
    
		/// <summary>
		/// dvf forwards to dvg, and the branch ordering is identical to CLTB.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dvf();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.dvg();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}

	public class CSEMPLOT : CHANDLE
	{

		/// <summary>
		/// No Dispose override; the constructors only forward.
		/// </summary>
		public CSEMPLOT(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy)
			: 
				base(iHandle, bDestroy)
		{
		}

		public CSEMPLOT(int iHandle)
			: 
				base(iHandle)
		{
		}

		protected CSEMPLOT()
			: 
				base()
		{
		}
	}

	public class CSQLSRV : CHANDLE
	{

		/// <summary>
		/// Constructor-only wrapper whose disposal comes from CHANDLE.
		/// </summary>
		public CSQLSRV(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy)
			: 
				base(iHandle, bDestroy)
		{
		}

		public CSQLSRV(int iHandle)
			: 
				base(iHandle)
		{
		}

		protected CSQLSRV()
			: 
				base()
		{
		}
	}
    
	public partial class CST2 : CHANDLE
	{
		public CST2(int iHandle, [MarshalAs(UnmanagedType.U1)] bool bDestroy) : 
				base(iHandle, bDestroy)
		{
		}
    
		public CST2(int iHandle) : 
				base(iHandle)
		{
		}
    
		protected CST2() : 
				base()
		{
		}
    
		private new void dvh()
		{
			dvi();
		}
    
		/// <summary>
		/// dvh forwards to dvi when e is true, and dvi is called directly when e is false. The base
		/// is disposed last either way.
		/// </summary>
		[HandleProcessCorruptedStateExceptions()]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool e)
		{
			if ((e != false))
			{
				try
				{
					this.dvh();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					// Runs dvi without the forwarding method. If it throws, base.Dispose(false)
					// still completes before the exception propagates.
					this.dvi();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
