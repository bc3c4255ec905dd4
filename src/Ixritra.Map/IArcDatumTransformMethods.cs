/*
 * Datum-transform queries, each given an IArcCore: test an LDT id, list LDT ids for two GCS ids,
 * and return seven parameters through ref arguments.
 */
namespace Ixritra.Map
{
    public interface IArcDatumTransformMethods
    {
        bool IsLDTKnown(IArcCore arcCore, string strLDTId);

        string[] GetLDTIdsFromArcGCSIdPair(IArcCore arcCore, string strArcGCSId1, string strArcGCSId2);

        void GetGeoTransformationParameters(IArcCore arcCore, string strLDTId, ref double dDx, ref double dDy, ref double dDz, ref double dRx, ref double dRy, ref double dRz, ref double dScale);
    }
}
