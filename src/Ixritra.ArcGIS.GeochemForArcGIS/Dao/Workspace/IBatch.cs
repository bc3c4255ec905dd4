/*
 * Declares persistence for BatchObj records and their link to a Survey. bDeleteBatch returns a
 * bool and passes text back through a ref string; the other writes return nothing.
 */
using System.Collections.Generic;
using System.Xml;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;

namespace Ixritra.Geochemistry.Dao.Workspace
{
    public interface IBatch
    {
        void CreateBatch(BatchObj batchobj);
        void UpdateBatch(BatchObj batchobj);
        bool bDeleteBatch(BatchObj batchobj, ref string strError);

        BatchObj GetBatchByID(int id);
        List<BatchObj> GetBatchOfSurvey(Survey survey);
        List<BatchObj> GetAllBatch();

        Survey GetSurveyOfBatch(BatchObj batchobj);
        void OutputBatchToXML(XmlWriter writer);
    }
}
