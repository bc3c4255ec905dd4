/*
 * Declares storage for Assay records: create, update and delete, singly or in bulk, plus lookup by
 * ID, name or field name. Calls that take a Survey and a table name include deletion, lookups and
 * GetSubAssayFieldSetOfSurvey, which returns a string-to-int dictionary. XML export writes to a
 * supplied XmlWriter.
 */
using System.Collections.Generic;
using System.Xml;
using Ixritra.Geochemistry.Objects;

namespace Ixritra.Geochemistry.Dao.Workspace
{
    public interface IAssayMeta
    {
        void CreateAssay(Assay assay);
        void CreateBulkAssay(List<Assay> assaylist);
        void UpdateAssay(Assay assay);
        void DeleteAssay(Assay assay);
        void DeleteBulkAssay(List<Assay> assaylist);
        void DeleteSubAssayOfSurvey(Survey survey, string sometable);

        Assay GetAssayByID(int id);
        Assay GetAssayByName(string name, Survey survey, string sometable);
        Assay GetAssayByFieldName(string fieldname, Survey survey, string sometable);
        List<Assay> GetAssayOfSurvey(Survey survey);
        List<Assay> GetSubAssayOfSurvey(Survey survey, string sometable);

        Dictionary<string, int> GetSubAssayFieldSetOfSurvey(Survey survey, string sometable);

        void OutputAssayToXML(XmlWriter writer);
    }
}
