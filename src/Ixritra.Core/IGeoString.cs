using System;
using System.Collections.Generic;

namespace Ixritra.Core
{
    /// <summary>
    /// A wrapper to a GeoString instance
    /// </summary>
    /// <remarks>
    /// <para>A GeoString instance represents a wireframing solution.  
    /// The solution is composed of one or more features and one or more sections.  
    /// Each feature is composed of shapes that cut through the sections.  
    /// Each shape stores its own attributes to describe how it should be rendered.</para>
    /// <para>GeoString User Assistance Guide refers to this type of wireframing as CAD wireframing. 
    /// It offers greater control over feature/shape attributes and edits, but requires more time to define a wireframing solution.</para>    
    /// </remarks>
    public interface IGeoString : IDisposable
    {
        /// <summary>
        /// Sets the IIPJ on the GXMVIEW
        /// </summary>
        /// <param name="cs">Opaque IIPJ pointer from GXEED. Can be null.</param>
        void SetCoordinateSystem(ICoordinateSystem cs);

        /// <summary>
        /// Gets the IIPJ from the GXMVIEW. If null then there is no referencing.
        /// </summary>
        /// <returns>Opaque IIPJ pointer from GXEED. Null if none set.</returns>
        ICoordinateSystem GetCoordinateSystem();
        
        /// <summary>
        /// Saves GeoString as XML
        /// </summary>
        /// <param name="filename">Name of file to save the XML of the GeoString</param>
        void SaveXml(string filename);

        /// <summary>
        /// Returns true if snapping is enabled for the iGeostring. False otherwise
        /// </summary>
        bool IsSnappingEnabled();

        /// <summary>
        /// sets whether the iGeostring can shapeing snap or not
        /// </summary>
        void SetSnappingEnabled(bool enabled);


        #region FEATURES
        /// <summary>
        /// Returns a list of all the feature names within the GeoString
        /// </summary>
        /// <returns>List of all feature names within the GeoString.</returns>
        List<string> GetFeatureNames();

        /// <summary>
        /// Retrieve the GUID for a given Feature from a supplied name
        /// </summary>
        /// <param name="featureName">Name of the feature to convert into the runtime GUID</param>
        /// <returns>A unique GUID to the feature</returns>
        Guid GetFeatureGuidOrNullIfNotExists(string featureName);

        /// <summary>
        /// Tests if the feature exists within the GXGEO
        /// </summary>
        /// <param name="feature">The GUID of the feature to check for existence.</param>
        /// <returns>True if the feature exists within the GXGEO, otherwise false.</returns>
        bool DoesFeatureExist(Guid feature);

        /// <summary>
        /// Create a new feature with the given name in the GeoString
        /// </summary>
        /// <param name="properties">Structure containing properties for the new feature.</param>
        /// <returns>The GUID of the newly created feature</returns>
        Guid AddFeature(GeoStringFeatureProperties properties);

        /// <summary>
        /// Get the properties of the specified feature
        /// </summary>
        /// <param name="feature">The GUID of the feature.</param>
        /// <returns>Struct containing the feature's properties.</returns>
        GeoStringFeatureProperties GetFeatureProperties(Guid feature);

        /// <summary>
        /// Sets the properties of the specified feature
        /// </summary>
        /// <param name="feature">The GUID of the feature to set properties for.</param>
        /// <param name="properties">The structure containing the properties to set on the feature.</param>
        void SetFeatureProperties(Guid feature, GeoStringFeatureProperties properties);

        /// <summary>
        /// Removes the specified feature and all of its children.
        /// </summary>
        /// <param name="feature">The GUID of the feature to remove.</param>
        void RemoveFeature(Guid feature);

        /// <summary>
        /// Returns true if the feature has shapes, otherwise returns false
        /// </summary>
        /// <param name="feature">The GUID of the feature to test</param>
        /// <returns>true if the feature has shapes, otherwise false</returns>        
        bool FeatureHasShapes(Guid feature);

        /// <summary>
        /// Returns true if the feature has shapes that do not lie on a GeoString SECTION that
        /// exists in otherGeoStringFile. Returns false if the feature does not have shapes, or
        /// shapes that do not lie on sections in otherGeoStringFile.
        /// </summary>
        /// <param name="otherGeoStringFile">The name of a GeoString file that contains sections you
        /// want to test for the presence of feature shapes on. The GeoString file must already exist.</param>
        /// <param name="featureGUID">The GUID of the feature you want to test for shapes on sections 
        /// NOT contained in the otherGeoString file provided.</param>
        /// <returns>true if the feature has shapes not on a section in otherGeoStringFile,
        /// otherwise false</returns>
        /// <remarks>Use this method before calling an import and delete of a Feature from another GeoString to see if 
        /// the shapes of the feature lie on different sections of the other GeoString</remarks>
        bool FeatureHasShapesNotOnASection(Guid featureGUID, string otherGeoStringFile);

        /// <summary>
        /// Copies and imports a feature and all of its shapes and properties defined in the
        /// specified GeoString into this GeoString.  
        /// </summary>
        /// <param name="otherGeoStringFile">The name of the GeoString with the feature to import. The file must already exist.</param>
        /// <param name="featureName">The name of the feature to import and delete.  
        /// If featureName is not defined in the specified GeoString, a MetadataException is thrown.</param>
        void ImportFeature(string otherGeoStringFile, string featureName);
        #endregion

        #region SECTIONS
        /// <summary>
        /// Returns a list of all the section names within the GeoString.
        /// </summary>
        /// <returns>List of all section names within the GeoString.</returns>
        List<string> GetSectionNames();

        /// <summary>
        /// Retrieve the GUID for a given Section from a supplied name
        /// </summary>
        /// <param name="SectionName">Name of the Section to convert into the runtime GUID</param>
        /// <returns>A unique GUID to the Section</returns>
        Guid GetSectionGuidOrNullIfNotExists(string SectionName);

        /// <summary>
        /// Retrieve the GUID for a given Section from a supplied properties which describe a section.
        /// </summary>
        /// <param name="properties">GeoString section properties from which to retrieve the guid.</param>
        /// <returns>A unique GUID to the Section</returns>
        /// <remarks>If called on an IGeoStringField derived class, returns Guid.Empty</remarks>
        Guid GetSectionGuidOrNullIfNotExists(GeoStringSectionProperties properties);

        /// <summary>
        /// Add a new Section to the GXGEO
        /// </summary>
        /// <param name="properties">Structure containing a section's properties.</param>
        /// <returns>The GUID of the newly created section.</returns>
        Guid AddSection(GeoStringSectionProperties properties);

        /// <summary>
        /// Tests if the Section exists within the GXGEO
        /// </summary>
        /// <param name="Section">The GUID of the section to check for existence.</param>
        /// <returns>True if the section exists within the GXGEO, otherwise false.</returns>
        bool DoesSectionExist(Guid Section);

        /// <summary>
        /// Get the properties of the specified Section
        /// </summary>
        /// <param name="Section">The GUID of the section.</param>
        /// <returns>Struct containing the section's properties.</returns>
        GeoStringSectionProperties GetSectionProperties(Guid Section);

        /// <summary>
        /// Removes the specified Section and all of its children. Also, iterates through existing features in GeoString to determine if
        /// the snap trap needs to be turned off. If there are no longer any shapes in the GeoString after the Section is removed, the 
        /// snap trap will be turned off. If there are some remaining shapes, the snap trap setting will be left as is. 
        /// </summary>
        /// <param name="Section">The GUID of the section to remove.</param>
        void RemoveSection(Guid Section);
        #endregion

        #region SHAPES
        /// <summary>
        /// Add a new Shape to the GXGEO
        /// </summary>
        /// <param name="feature">The parent feature of the new shape.</param>
        /// <param name="section">The parent section of the new shape.</param>
        /// <param name="points">A list of Point3D objects which represent the shape's X, Y, and Z data.</param>
        Guid AddShape(Guid feature, Guid section, IEnumerable<Point3D> points);

        /// <summary>
        /// Counts the shapes of one feature that lie on one section; both GUIDs identify items in
        /// this GeoString.
        /// </summary>
        uint GetNumberOfShapesForFeatureAndSection(Guid featureGUID, Guid sectionGUID);

        #endregion

        #region HISTORY CONTROL
        /// <summary>
        /// Returns true if the feature's shape is currently in the working history
        /// </summary>
        /// <param name="featureGUID">The GUID of the feature you want to test for shapes to be in the working history</param>
        bool HasWireframeHistory(Guid featureGUID);

        /// <summary>
        /// Clears the current unsaved working history of shapes.
        /// </summary>
        void ClearWorking();

        /// <summary>
        /// Saves the current working history of shapes.
        /// </summary>
        void SaveWorking();

        /// <summary>
        /// Sets up the editing working history using the given shape's GUID
        /// </summary>
        /// <param name="shapeGUID">The GUID of the shape to begin editing with a set density of points</param>
        void IncreaseDensityWorking(Guid shapeGUID);

        /// <summary>
        /// Sets up the editing working history using the given shape's GUID
        /// </summary>
        /// <param name="shapeGUID">The GUID of the shape to begin editing with a set density of points</param>
        void DecreaseDensityWorking(Guid shapeGUID);

        /// <summary>
        /// Sets up the editing working history using the given shape's GUID
        /// </summary>
        /// <param name="shapeGUID">The GUID of the shape to begin editing with a set density of points</param>
        void SetActiveWorking(Guid shapeGUID);
        #endregion

        /// <summary>
        /// Saves the GeoString file on disk with the same name and updates the underlying .ggd and .geo files
        /// </summary>
        void Save();
        
        /// <summary>
        /// Export GXGEO to a file
        /// </summary>
        /// <param name="newGeostringFile">The name of the file to export the GeoString to</param>
        void Export(string newGeostringFile);
    }


}
