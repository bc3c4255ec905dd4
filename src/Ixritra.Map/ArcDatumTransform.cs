using System;
using Ixritra.Core;
using Ixritra.Engine.Map.SWIG;

namespace Ixritra.Map
{
	/// <summary>
	/// Provides access to the functionality in IArcDatumTransform.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class uses the MapMocking.<see cref="MapMocking.Mocking"/> pattern.  Tests can override the behavior
	/// of this class by calling <see cref="ArcDatumTransform.SetInterface(Ixritra.Map.IArcDatumTransformMethods)"/>.
	/// </para>
	/// </remarks>
	public static class ArcDatumTransform
	{
		internal static void SetInterface(IArcDatumTransformMethods interfaceObject)
		{
			// Passing null makes every later call throw InvalidOperationException through
			// Interface.
			myInterface = interfaceObject;
		}

		private static IArcDatumTransformMethods Interface
		{
			get
			{
				if (myInterface == null) { throw new InvalidOperationException("IArcDatumTransformMethods interface not implemented"); }
				return myInterface;
			}
		}

		private static IArcDatumTransformMethods myInterface = new ArcDatumTransformMethodsImplementation();

		/// <summary>
		/// Given an LDT name, does the map know about it?
		/// </summary>
		/// <param name="arcCore">A COPY of the ArcCore configuration information.</param>
		/// <param name="strLDTId">The LDT ID.</param>
		public static bool IsLDTKnown(Ixritra.Map.IArcCore arcCore, string strLDTId)
		{
			// All members go through Interface, so a null implementation fails with
			// InvalidOperationException.
			return Interface.IsLDTKnown(arcCore, strLDTId);
		}

		/// <summary>
		/// Returns an array of LDT names, given a pair of GCS names.
		/// </summary>
		/// <param name="arcCore">A COPY of the ArcCore configuration information.</param>
		/// <param name="strArcGCSId1">First GCS ID.</param>
		/// <param name="strArcGCSId2">Second GCS ID.</param>
		public static string[] GetLDTIdsFromArcGCSIdPair(IArcCore arcCore, string strArcGCSId1, string strArcGCSId2)
		{
			return Interface.GetLDTIdsFromArcGCSIdPair(arcCore, strArcGCSId1, strArcGCSId2);
		}

		/// <summary>
		/// Given an LDT identifier, gets the transformation parameters for the associated LDT_*.xml file.
		/// </summary>
		/// <param name="arcCore">A COPY of the ArcCore configuration information.</param>
		/// <param name="strLDTId">The LDT ID.</param>
		/// <param name="dDx">The X axis to translation (Dx).</param>
		/// <param name="dDy">The Y axis to translation (Dy).</param>
		/// <param name="dDz">The Z axis to translation (Dz).</param>
		/// <param name="dRx">Rotation angle (about X axis) in seconds.</param>
		/// <param name="dRy">Rotation angle (about Y axis) in seconds.</param>
		/// <param name="dRz">Rotation angle (about Z axis) in seconds.</param>
		/// <param name="dScale">Scale factor in parts per million (ppm).</param>
		public static void GetGeoTransformationParameters(IArcCore arcCore, string strLDTId, ref double dDx, ref double dDy, ref double dDz, ref double dRx, ref double dRy, ref double dRz, ref double dScale)
		{
			// The seven values are ref, so the native call fills them; on a nonzero status it
			// throws and the values may be partly written.
			Interface.GetGeoTransformationParameters(arcCore, strLDTId, ref dDx, ref dDy, ref dDz, ref dRx, ref dRy, ref dRz, ref dScale);
		}
	}

}
