using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

using Ixritra.Geochemistry.Objects;

namespace Ixritra.Geochemistry.Dao.Workspace
{
    /// <summary>
    /// This is the system Data Access Object interface.
    /// It intends to define basic functions that database connection object (DBConnection)
    /// should have.This kind of connection object is the connection
    /// between database and upper layer. All operation that require to
    /// query the database such as CRUD, will be carried out through this object.
    /// </summary>
    public interface ISystem
    {
        #region Base

        #region Create-Update-Delete

        /// <summary>
        /// Add a system object to database.
        /// </summary>
        /// <param name="systemobj">SystemObj object</param>
        void CreateSystemObj(SystemObj systemobj);

        /// <summary>
        /// Update the specified system object.
        /// </summary>
        /// <param name="systemobj">SystemObj, an object of SystemObj</param>
        void UpdateSystemObj(SystemObj systemobj);

        /// <summary>
        /// Delete the specified system object from database.
        /// </summary>
        /// <param name="systemobj">SystemObj object</param>
        void DeleteSystemObj(SystemObj systemobj);

        /// <summary>
        /// Judge if the systenobj already exists.
        /// </summary>
        /// <param name="systemobj">SystemObj, a SystemObj object</param>
        /// <returns>bool, true: systemobj exits; false: not exists</returns>
        bool SystemObjExists(SystemObj systemobj);
        #endregion

        #region Find

        /// <summary>
        /// Get SystemObj, by given the system object ID.
        /// </summary>
        /// <param name="id">int, ID of a certain SystemObj</param>
        /// <returns>SystemObj, a system object</returns>
        SystemObj GetSystemObjByID(int id);

        /// <summary>
        /// Get system object by ref. ID.
        /// </summary>
        /// <param name="refid">int, ref. ID of SystemObj</param>
        /// <returns>List(SystemObj), a list of system objects</returns>
        List<SystemObj> GetSystemObjByRefID(int refid);

        /// <summary>
        /// Get all systemobj objects of an reference type.
        /// </summary>
        /// <param name="reftype">string, reference type</param>
        /// <returns>List(SystemObj), a list of system objects</returns>
        List<SystemObj> GetSystemObjByRefType(string reftype);

        /// <summary>
        /// Get all systemobj objects with given reference type and reference ID.
        /// </summary>
        /// <param name="reftype">string, reference type</param>
        /// <param name="refid">int, reference ID</param>
        /// <returns>List(SystemObj), a list of system objects</returns>
        List<SystemObj> GetSystemObjByRef(string reftype, int refid);

        /// <summary>
        /// Get all systemobj objects with given reference type and object name.
        /// </summary>
        /// <param name="name">string, name of a certain systemobj</param>
        /// <param name="refType">string, reference type</param>
        /// <returns>List(SystemObj), a list of system objects</returns>
        List<SystemObj> GetSystemObjByNameAndRefType(string name, string refType);

        #endregion

        #region Special

        /// <summary>
        /// Get all systemobj objects with given reference type and object description.
        /// </summary>
        /// <param name="description">string, description of a certain systemobj</param>
        /// <param name="refType">string, reference type</param>
        /// <returns>List(SystemObj), a list of system objects</returns>
        List<SystemObj> GetSystemObjByDescriptionAndRefType(string description, string refType);

        /// <summary>
        /// Delete system objects by reference type and reference ID.
        /// </summary>
        /// <param name="reftype">string, reference type</param>
        /// <param name="refid">int, reference ID</param>
        void DeleteSystemObjByRef(string reftype, int refid);

        #endregion

        #region XML

        /// <summary>
        /// Store all system objects into a XML buffer
        /// by using an XMLWriter.
        /// </summary>
        /// <param name="writer">XmlWriter, xml writer</param>
        void OutputSystemObjToXML(XmlWriter writer);
        #endregion

        #endregion
    }
}
