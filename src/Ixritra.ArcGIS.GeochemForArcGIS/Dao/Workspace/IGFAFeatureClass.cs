/*
 * Declares access to feature classes and tables of the workspace by class name. A survey feature
 * class is created from a source table using a field map, a projection file, a coordinate
 * transform, an ID field and an ID set, and the call returns a DataTable; copies of feature
 * classes and tables also take an ID set. Reads return DataTables, lists of doubles or field
 * names. GetSubSetOfTable, GetAssayChannel and GetAssayChannels come in pairs with and without a
 * definition-query string, and one GetSubSetOfTable pair also takes an IntPtr and an int.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.Geochemistry.GUI;
using Ixritra.Geochemistry.Objects;

namespace Ixritra.Geochemistry.Dao.Workspace
{
    public interface IGFAFeatureClass
    {
        DataTable CreateSurveyFeatureClassWithData(string classname, Dictionary<string, string> fieldmap,
                                                      string sourceprojectionfilename, CoordinateTransformObj coordinatetransformobj,
                                                      string sourcetablename, string idfield, HashSet<int> idset);
        IFeatureClass GetSurveyFeatureClass(string classname);

        void CopyFeatureClass(string classname, string sourcename, HashSet<int> idset);

        int GetCountOfTable(string classname);
        ITable GetSurveyITable(string classname);

        //to copy an existing table from DAO.
        void CopyITable(string tablename, string sourcename, HashSet<int> idset);

        DataTable GetSubSetOfTable(string classname, List<string> fieldlist, string strDefQuery);
        DataTable GetSubSetOfTable(string classname, List<string> fieldlist);

        DataTable GetSubSetOfTable(string classname, List<string> fieldlist, IntPtr pAP, int iStack, string strDefQuery);
        DataTable GetSubSetOfTable(string classname, List<string> fieldlist, IntPtr pAP, int iStack);

        List<string> GetTableFields(string classname);

        DataTable GetCopyOfTable(string classname);

        List<double> GetAssayChannel(string classname, string assayfield, string strDefQuery);
        List<double> GetAssayChannel(string classname, string assayfield);

        DataTable GetAssayChannels(string classname, List<string> assayfields, string strDefQuery);
        DataTable GetAssayChannels(string classname, List<string> assayfields);

        void OutputFeatureClassToXML(Survey survey, string tablename, XmlWriter writer);
    }
}
