/*
 * Holds one geometry filter operation's type, active flag and parameter, and copies them to and
 * from an AcqGeometryFilterOperation record, with TypesMapping converting the operation type in
 * each direction.
 */
using Acquire.Direct.Data;
using Acquire.Direct.AcqDirectDefinitions;
using Acquire.Direct.Marshaling;

namespace Acquire.Direct.Settings
{
	internal class GeometryOperation : IGeometryOperation
	{

		private GeometryOperationType _type;
		private bool _active;
		private int _param;

		public Acquire.Direct.AcqDirectDefinitions.GeometryOperationType Operation
		{
			get	{ return _type; }
			set { _type = value; }
		}


		public bool Active
		{
			get { return _active; }
			set { _active = value; }
		}


		public int Parameter
		{
			get { return _param; }
			set { _param = value; }
		}


		public void SetData(IAcqBase data)
		{
			// Any other IAcqBase type leaves the current values unchanged.
			if (data is AcqGeometryFilterOperation)
			{
				AcqGeometryFilterOperation d = data as AcqGeometryFilterOperation;

				Operation = TypesMapping.GetGeometryOperationType(d.Operation);
				Parameter = d.Param;
				// Any nonzero value counts as active.
				Active = d.Active != 0;
			}
		}


		/// <summary>
		/// The indexes and connection are ignored, so this works like the one-argument overload.
		/// </summary>
		public void SetData(int parentIndex, int index, SybeViaConnection connection, IAcqBase data)
		{
            SetData(data);
		}


		public void GetData(IAcqBase data)
		{
			// Any other record type is left untouched.
			if (data is AcqGeometryFilterOperation)
			{
				AcqGeometryFilterOperation d = data as AcqGeometryFilterOperation;

				// Active goes back as exactly 1 or 0.
				d.Active = Active ? 1 : 0;
				d.Operation = TypesMapping.GetGeometryOperationType(Operation);
				d.Param = Parameter;
			}
		}
	}
}
