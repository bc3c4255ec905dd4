/*
 * Declares element-level access to assay tables: every write names its target table, and reads
 * take a Survey plus a table name. Create and delete come in single and bulk forms, with a
 * separate block add. Standard and duplicate extraction take a survey, its assay table and a QAQC
 * table name and return a bool. XML output writes a survey's elements to a caller-supplied
 * XmlWriter.
 */
using System.Xml;
using System.Collections.Generic;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;

namespace Ixritra.Geochemistry.Dao.Workspace
{
    public interface IAssayElement
    {
        void CreateAssayElement(string tablename, Element element);
        void CreateBulkAssayElement(string tablename, List<Element> assayelementlist);
        void AddAssayElementBlock(string tablename, ElementBlock elementblock);
        void UpdateAssayElement(string tablename, Element element);
        void DeleteAssayElement(string tablename, Element element);
        void DeleteBulkAssayElement(string tablename, List<Element> assayelementlist);

        Element GetAssayElementByID(Survey survey, string tablename, int id);

        List<Element> GetAssayElementOfSurvey(Survey survey, string tablename);
        Element GetFirstAssayElementOfSurvey(Survey survey, string tablename);
        bool HasAssayElementOfBatch(string tablename, BatchObj batchobj);

        //special extraction
        List<Element> GetStandardOfSurvey(Survey survey, string tablename);
        bool ExtractStandard(Survey survey, string tablename, string qaqctable);

        List<Element> GetListOfDuplicatesRowsInSurvey(Survey survey, string tablename);
        bool ExtractDuplicate(Survey survey, string tablename, string qaqctable);

        void OutputAssayElementToXML(Survey survey, string tablename, XmlWriter writer);
    }
}
