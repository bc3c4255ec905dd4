using System;
using System.Collections.Generic;
using System.Xml;

using Ixritra.Geochemistry.Objects;

namespace Ixritra.Geochemistry.Dao.Workspace
{
    /// <summary>
    /// This is the surveymeta DAO interface. It defines some basic CRUD functions on surveymeta.
    /// All the actual DAO objects of surveymeta should implement this interface in concrete platform.
    /// </summary>
    public interface ISurveyMeta
    {
        #region Base

        #region C-U-D

        /// <summary>
        /// Create a surveymeta inside current data source.
        /// </summary>
        /// <param name="surveydetail">SurveyDetail, a surveymeta object</param>
        void CreateSurveyDetail(SurveyDetail surveydetail);

        /// <summary>
        /// Create multiple surveymetas together.
        /// </summary>
        /// <param name="surveydetaillist">List(SurveyDetail) a list of surveymeta objects that need to be added</param>
        void CreateBulkSurveyDetail(List<SurveyDetail> surveydetaillist);

        /// <summary>
        /// Retrieve the assay table name of a survey.
        /// </summary>
        /// <param name="survey">Survey, a Survey object</param>
        /// <returns>string, name of the assay table of given survey</returns>
        string GetAttributeTableName(Survey survey);

        /// <summary>
        /// Retrieve the merged meta table name of a survey.
        /// </summary>
        /// <param name="survey">Survey, a Survey object</param>
        /// <returns>string, name of the merged meta table of given survey</returns>
        string GetMergedAttributeTableName(Survey survey);

        /// <summary>
        /// Create an attribute table in current data source.
        /// </summary>
        /// <param name="survey">Survey, a survey object</param>
        /// <param name="attributeNames">string(), names of attributes to be created in table</param>
        /// <param name="attributeAliases">string(), aliases of attributes to be created in table</param>
        /// <param name="attributeTypes">Type(), value types of attributes to be created in table</param>
        /// <param name="attStringSize">int(), sizes of string attributes created in table</param>
        void CreateAttributeTable(Survey survey, string[] attributeNames, string[] attributeAliases, Type[] attributeTypes, int[] attStringSize);

        /// <summary>
        /// Add surveymeta values for given survey meta block.
        /// </summary>
        /// <param name="sdBlock">SurveyDetailBlock, survey detail block object</param>
        void AddSurveyDetailBlock(SurveyDetailBlock sdBlock);

        /// <summary>
        /// Add a surveymeta values parsed out of an text (ASCII) file, which is a certain analyzed survey data store as sample attributes.
        /// A SurveyDetailBlock should be constructed which has the whole information about the survey detail value.
        /// </summary>
        /// <param name="survey">Survey, a survey object</param>
        /// <param name="sdBlock">SurveyDetailBlock, survey detail block object</param>
        void AddSurveyAttributesDetailBlock(Survey survey, SurveyDetailBlock sdBlock);

        /// <summary>
        /// Update a surveymeta object of current data source.
        /// </summary>
        /// <param name="surveydetail">SurveyDetail, a surveymeta object which has everything same as an existing surveymeta object but different attribute value.</param>
        void UpdateSurveyDetail(SurveyDetail surveydetail);

        /// <summary>
        /// Delete a surveymeta object of current data source.
        /// </summary>
        /// <param name="surveydetail">SurveyDetail, a surveymeta object which has everything same as an existing surveymeta object</param>
        void DeleteSurveyDetail(SurveyDetail surveydetail);

        /// <summary>
        /// Delete multiple surveymeta together.
        /// </summary>
        /// <param name="surveydetaillist">List(SurveyDetail), a list of surveymeta objects that are about to be deleted</param>
        void DeleteBulkSurveyDetail(List<SurveyDetail> surveydetaillist);

        /// <summary>
        /// Delete all surveymeta of a certain survey.
        /// </summary>
        /// <param name="survey">Survey, the survey where we want to delete all survey detail in it. </param>
        void DeleteSurveyDetailOfSurvey(Survey survey);

        #endregion

        #region Get

        /// <summary>
        /// Get a surveymeta object by its ID.
        /// </summary>
        /// <param name="id">int, ID of an existing surveymeta object.</param>
        /// <returns>SurveyDetail, a surveymeta object</returns>
        SurveyDetail GetSurveyDetailByID(int id);

        /// <summary>
        /// Get a surveymeta object by its sample ID.
        /// </summary>
        /// <param name="sample">string, sample ID of an existing surveymeta object.</param>
        /// <param name="survey">Survey, the survey where the survey detial object will be found.</param>
        /// <returns>SurveyDetail, a surveymeta object</returns>
        SurveyDetail GetSurveyDetailBySample(string sample, Survey survey);

        /// <summary>
        /// Get all the surveymeta objects within a data source.
        /// </summary>
        /// <returns>List(SurveyDetail), a list of surveymeta objects</returns>
        List<SurveyDetail> GetAllSurveyDetail();

        /// <summary>
        /// Get all the surveymeta objects of a survey which are stored in data source.
        /// </summary>
        /// <param name="survey">Survey,a survey object</param>
        /// <returns>List(SurveyDetail), a list of surveymeta objects</returns>
        List<SurveyDetail> GetSurveyDetailOfSurvey(Survey survey);

        #endregion

        #region XML

        /// <summary>
        /// Store all survey detail data into a XML buffer
        /// by using an XMLWriter.
        /// </summary>
        /// <param name="writer">XmlWriter, xml writer</param>
        void OutputSurveyDetailToXML(XmlWriter writer);
        #endregion

        #endregion
    }
}
