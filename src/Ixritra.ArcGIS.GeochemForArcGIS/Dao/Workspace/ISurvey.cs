using System.Collections.Generic;
using System.Xml;

using Ixritra.Geochemistry.Dao.Workspace;
using Ixritra.Geochemistry.Objects;
using Ixritra.GX.Controls;
using Ixritra.Geochemistry.Utilities;

namespace Ixritra.Geochemistry.Dao.Workspace
{
    /// <summary>
    /// This is the survey DAO interface. It defines some basic CRUD functions on survey.
    /// All the actual DAO objects of survey should implement this interface in concrete platform.
    /// </summary>
    public interface ISurvey
    {
        #region Base

        #region C-U-D

        /// <summary>
        /// Create a survey inside current data source.
        /// </summary>
        /// <param name="survey">Survey, a survey object</param>
        void CreateSurvey(Survey survey);

        /// <summary>
        /// Update a survey object of current data source.
        /// </summary>
        /// <param name="survey">Survey, a survey object which has everything same as an existing survey object but different attribute value.</param>
        void UpdateSurvey(Survey survey);

        /// <summary>
        /// Delete a survey object of current data source.
        /// </summary>
        /// <param name="survey">Survey, a Survey object which has everything same as an existing survey object</param>
        void DeleteSurvey(Survey survey);

        /// <summary>
        /// Delete multiple survey together.
        /// </summary>
        /// <param name="surveylist">List(Survey>, a list of survey objects that are about to be deleted</param>
        void DeleteBulkSurvey(List<Survey> surveylist);

        #endregion

        #region Get

        /// <summary>
        /// Get a survey object by its ID.
        /// </summary>
        /// <param name="id">int, ID of an existing survey object.</param>
        /// <returns>Survey, a survey object</returns>
        Survey GetSurveyByID(int id);

        /// <summary>
        /// Get a survey object by its name.
        /// </summary>
        /// <param name="name">string, name of an existing survey object</param>
        /// <returns>Survey, a survey object</returns>
        Survey GetSurveyByName(string name);

        /// <summary>
        /// Get all the survey objects within a data source.
        /// </summary>
        /// <returns>List(Survey), a list of survey objects</returns>
        List<Survey> GetAllSurvey();

        /// <summary>
        /// Get all the survey objects of a proejct which are stored in data source.
        /// </summary>
        /// <param name="project">Project,a project object</param>
        /// <returns>List(Survey), a list of survey objects</returns>
        List<Survey> GetSurveyOfProject(Project project);

        /// <summary>
        /// Get survey dictionary by ID.
        /// </summary>
        /// <returns>Dictionary(int, Survey), a dictionary of survey objects</returns>
        Dictionary<int, Survey> GetSurveyDictionaryByID();

        /// <summary>
        /// Get survey dictionary by name.
        /// </summary>
        /// <returns>Dictionary(string, Survey), a dictionary of survey objects</returns>
        Dictionary<string, Survey> GetSurveyDictionaryByName();

        #endregion

        #region LoadControl

        /// <summary>
        /// Load computed result of all the survey in current data source to a Better Combo Box.
        /// This function will generate a SystemObj object for each computed dataset of computed within current data source 
        /// and load their names into Better Combo Box.
        /// </summary>
        /// <param name="comboBox">BetterComboBox, which will be loaded with result object names</param>
        /// <param name="infoTypes">SystemInfoType(), a list of computed result type which are of interesting to load</param>
        /// <returns>Dictionary(string, SystemObj), a dictionary of result object which are successfully loaded into Better Combo Box</returns>
        Dictionary<string, SystemObj> LoadDatasetComboBox(BetterComboBox comboBox, SystemInfoType[] infoTypes);

        /// <summary>
        /// Load computed result of all the survey in current data source to a ComboBox.
        /// This function will generate a SystemObj object for each computed dataset of computed within current data source 
        /// and load their names into ComboBoxControl.
        /// </summary>
        /// <param name="comboBox">ComboBoxControl, which will be loaded with names of result objects</param>
        /// <param name="infoTypes">SystemInfoType(), a list of computed result type which are of interesting to load</param>
        /// <returns>Dictionary(string, SystemObj), a dictionary of result objects which are successfully loaded into ComboBoxControl</returns>
        Dictionary<string, SystemObj> LoadDatasetComboBox(ComboBoxControl comboBox, SystemInfoType[] infoTypes);

        #endregion

        #region Relationship

        /// <summary>
        /// Obtain a project which a given survey is located in.
        /// </summary>
        /// <param name="survey">Survey, a survey object</param>
        /// <returns>Project, a project object</returns>
        Project GetProjectOfSurvey(Survey survey);

        #endregion

        #region XML

        /// <summary>
        /// Store all survey data into a XML buffer
        /// by using an XMLWriter.
        /// </summary>
        /// <param name="writer">XmlWriter, xml writer</param>
        void OutputSurveyToXML(XmlWriter writer);
        #endregion

        #endregion
    }
}
