/*
 * Carries a dataset type and a result flag as event data; a new instance starts at
 * DatasetType.unknown with RetCode true.
 */
using System;
using static Ixritra.PELNELIA.Client.Library.FileMapping.Extension;

namespace Ixritra.MetaDataEditor
{
	class DatasetTypeArgs : EventArgs
	{
		public DatasetType DatasetType { get; set; }
		public bool RetCode { get; set; }

		public DatasetTypeArgs()
		{
			this.DatasetType = DatasetType.unknown;
			this.RetCode = true;
		}
	}
}
