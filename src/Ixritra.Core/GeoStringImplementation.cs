/*
 * Wraps a native geo-string model handle, held in ipModel, behind the IGeoString interface.
 * Through it, managed callers create or open a model, add and edit features, sections and shapes,
 * and save or export the model. Each constructor obtains the handle and throws UnmanagedException
 * if the native factory returns null, so the other members can assume ipModel is set until Dispose
 * clears it. Most methods copy managed property objects into disposable SWIG counterparts and then
 * call a native s-prefixed method. Any nonzero status from that call is treated as failure and
 * throws UnmanagedException named after the call, while the query methods return the native result
 * directly.
 */
using System;
using System.Collections.Generic;
using Ixritra.Engine.Core.SWIG;
using System.Drawing;

namespace Ixritra.Core
{
    class GeoStringImplementation : NonGuiTranslateClass, IGeoString
    {
        /// <summary>
        /// Native model handle shared by every method; a constructor sets it, and Dispose releases
        /// it and sets it to null, after which any member call throws NullReferenceException.
        /// </summary>
        internal IGeoStringModel ipModel;

        /// <summary>
        /// Opens or creates the model at path in the given mode; GeoStringMethodsImplementation
        /// picks the mode for CreateNew, OpenReadWrite and OpenRead.
        /// </summary>
        public GeoStringImplementation(string path, GEOSTRINGMODEL_CREATE_MODE createMode)
        {
            ipModel = IGeoStringModel.ipCreate(path, createMode);
            if (ipModel == null) throw new UnmanagedException(_n("IGeoStringModel.ipCreate"));
        }

        /// <summary>
        /// Creates a new model in fGDB when createNew is true and otherwise opens the existing one;
        /// each branch checks its own factory call, so the exception names whichever call returned
        /// null.
        /// </summary>
        public GeoStringImplementation(string fGDB, bool createNew)
        {
            if (createNew)
            {
                ipModel = IGeoStringModel.ipArcCreateNew(fGDB);
                if (ipModel == null)
                    throw new UnmanagedException(_n("IGeoStringModel.ipArcCreateNew"));
            }
            else
            {
                ipModel = IGeoStringModel.ipArcOpen(fGDB);
                if (ipModel == null)
                    throw new UnmanagedException(_n("IGeoStringModel.ipArcOpen"));
            }
        }

        /// <summary>
        /// Builds three native colour objects from the System.Drawing colours, passing the
        /// components as R, G, B, A: a colour with A=128, R=255, G=0, B=0 becomes colour(255, 0, 0,
        /// 128). The nested using blocks keep these and the SWIG property object alive until
        /// sAddFeature has returned. The new feature's Guid comes back through the ref argument,
        /// which starts as Guid.Empty.
        /// </summary>
        public Guid AddFeature(GeoStringFeatureProperties properties)
        {
            Guid feature = Guid.Empty;
            using (colour fill = new colour(properties.FillColour.R, properties.FillColour.G, properties.FillColour.B, properties.FillColour.A))
            using (colour back = new colour(properties.FillBackColour.R, properties.FillBackColour.G, properties.FillBackColour.B, properties.FillBackColour.A))
            using (colour edge = new colour(properties.EdgeColour.R, properties.EdgeColour.G, properties.EdgeColour.B, properties.EdgeColour.A))
            using (Ixritra.Engine.Core.SWIG.GeoStringFeatureProperties featureProperties = new Ixritra.Engine.Core.SWIG.GeoStringFeatureProperties
            {
                Name = properties.Name,
                Description = properties.Description,
                IsPolygon = properties.IsPolygon,
                DefaultSnappingItem = properties.DefaultSnappingItem,
                FillType = properties.FillType,
                FillSize = properties.FillSize,
                FillThickness = properties.FillThickness,
                FillDensity = properties.FillDensity,
                FillColour = fill,
                FillBackColour = back,
                EdgeType = properties.EdgeType,
                EdgeThickness = properties.EdgeThickness,
                EdgePitch = properties.EdgePitch,
                EdgeColour = edge,
                EsriSymbologyXML = properties.EsriSymbologyXML
            }) 
            
            {
                if (ipModel.sAddFeature(featureProperties, ref feature) != 0)
                    throw new UnmanagedException(_n("IGeoStringModel.sAddFeature"));
            }
            return feature;
        }

        /// <summary>
        /// Copies the managed plane coefficients A, B, C, D into a native GTLDoublePlane and the
        /// remaining placement values into the SWIG section properties, then adds the section. The
        /// nested using blocks keep both objects alive until sAddSection has returned, and the new
        /// Guid comes back through the ref argument.
        /// </summary>
        public Guid AddSection(GeoStringSectionProperties properties)
        {
            Guid section = Guid.Empty;
            using (GTLDoublePlane plane = new GTLDoublePlane(properties.Plane.A, properties.Plane.B, properties.Plane.C, properties.Plane.D))
            using (Ixritra.Engine.Core.SWIG.GeoStringSectionProperties sectionProperties = new Ixritra.Engine.Core.SWIG.GeoStringSectionProperties 
                {
                    Name = properties.Name,
                    ContainerName = properties.ContainerName,
                    Plane = plane,
                    Orientation = properties.Orientation,
                    Easting = properties.Easting,
                    Northing = properties.Northing,
                    Elevation = properties.Elevation,
                    Azimuth = properties.Azimuth,
                    Swing = properties.Swing
                }) 
            {
                if (ipModel.sAddSection(sectionProperties, ref section) != 0)
                    throw new UnmanagedException(_n("IGeoStringModel.sAddSection"));
            }
            return section;
        }

        /// <summary>
        /// Builds a native shape from points in enumeration order, turning each Point3D into one X,
        /// Y, Z vector. A null points throws NullReferenceException at the foreach, and an empty
        /// sequence still reaches sAddShape with no vertices. The shape is attached to the given
        /// feature and section, and its Guid is returned.
        /// </summary>
        public Guid AddShape(Guid feature, Guid section, IEnumerable<Point3D> points)
        {
            Guid shapeGUID = Guid.Empty;
            using (GeoStringShape shape = new GeoStringShape() )
            {      
                foreach (Point3D point in points)
                {
                    // Each vector is disposed right after shape.Add, so only the shape lives for
                    // the whole loop.
                    using(GTLDoubleVector vector = new GTLDoubleVector(point.X, point.Y, point.Z))
                    {
                        shape.Add(vector);
                    }
                }

                if (ipModel.sAddShape(feature, section, shape, ref shapeGUID) != 0)
                    throw new UnmanagedException(_n("IGeoStringModel.sAddShape"));
            }
            return shapeGUID;
        }

        public void SaveXml(string fileName)
        {
            if (ipModel.sWriteXML(fileName) != 0)
                throw new UnmanagedException(_n("IGeoStringModel.sSaveXml"));
        }

        /// <summary>
        /// The null check runs before any native call, so a null argument surfaces as
        /// ArgumentNullException rather than as an unmanaged failure; the IPJ of the given system
        /// is what reaches sSetIPJ.
        /// </summary>
        public void SetCoordinateSystem(ICoordinateSystem coordinateSystem)
        {
            if (coordinateSystem == null) 
                throw new ArgumentNullException(_n("coordinateSystem"), _n("Coordinate system cannot be null."));

            if (ipModel.sSetIPJ(coordinateSystem.IPJ) != 0)
                throw new UnmanagedException(_n("IGeoStringModel.sSetIPJ"));
        }

        /// <summary>
        /// Creates an empty native IPJ, lets sGetIPJ fill it from the model, and wraps it in a
        /// CoordinateSystemImplementation. The finally block destroys and disposes ipj on every
        /// path, including after the return has built the wrapper and when either check throws. If
        /// ipCreate returned null, there is nothing to release.
        /// </summary>
        public ICoordinateSystem GetCoordinateSystem()
        {
            IIPJ ipj = null;
            try
            {
                ipj = IIPJ.ipCreate();
                if (ipj == null) 
                    throw new UnmanagedException(_n("IIPJ.ipCreate"));

                if (ipModel.sGetIPJ(ipj) != 0)
                    throw new UnmanagedException(_n("IGeoStringModel.sGetIPJ"));

                return new CoordinateSystemImplementation(ipj);
            }
            finally
            {
                if (ipj != null)
                {
                    ipj.Destroy();
                    ipj.Dispose();
                }
            }
        }

        /// <summary>
        /// Copies every name from the native string vector into a new managed list before the
        /// vector is disposed, so the result outlives the native storage; a model with no features
        /// gives an empty list, not null.
        /// </summary>
        public List<string> GetFeatureNames()
        {
            List<string> names = new List<string>();
            using (utf8str_vector vector = ipModel.GetFeatureNames())
            {
                foreach (string v in vector)
                    names.Add(v);
            }
            return names;
        }

        /// <summary>
        /// Forwards the name lookup and returns the native Guid as is, with no status check.
        /// </summary>
        public Guid GetFeatureGuidOrNullIfNotExists(string featureName)
        {
          return ipModel.GetFeatureGuidOrNullIfNotExists(featureName);
        }

        public bool DoesFeatureExist(Guid feature)
        {
            return ipModel.DoesFeatureExist(feature);
        }

        public bool IsSnappingEnabled()
        {
            return ipModel.IsSnappingEnabled();
        }

        public void SetSnappingEnabled(bool enabled)
        {
            if (ipModel.sSetSnappingEnabled(enabled) != 0)
                throw new UnmanagedException(_n("IGeoStringModel.sSetSnappingEnabled"));
        }

        /// <summary>
        /// Lets sGetFeatureProperties fill a fresh SWIG object, then copies each field into a
        /// managed object while the SWIG object is still undisposed. Colours are rebuilt with
        /// Color.FromArgb in A, R, G, B order, the reverse of the write order, so colour(255, 0, 0,
        /// 128) reads back as A=128, R=255. FromArgb throws ArgumentException if a component lies
        /// outside 0 to 255.
        /// </summary>
        public GeoStringFeatureProperties GetFeatureProperties(Guid feature)
        {
            using (Ixritra.Engine.Core.SWIG.GeoStringFeatureProperties properties = new Ixritra.Engine.Core.SWIG.GeoStringFeatureProperties()) 
            {
                if (ipModel.sGetFeatureProperties(feature, properties) != 0)
                    throw new UnmanagedException(_n("IGeoStringModel.sGetFeatureProperties"));

                return new GeoStringFeatureProperties
                {
                    DefaultSnappingItem = properties.DefaultSnappingItem,
                    Description = properties.Description,
                    IsPolygon = properties.IsPolygon,
                    Name = properties.Name,
                    FillType = properties.FillType,
                    FillSize = properties.FillSize , 
                    FillThickness = properties.FillThickness, 
                    FillDensity = properties.FillDensity,
                    FillColour = Color.FromArgb((int)properties.FillColour.A, (int)properties.FillColour.R, (int)properties.FillColour.G, (int)properties.FillColour.B),
                    FillBackColour = Color.FromArgb((int)properties.FillBackColour.A, (int)properties.FillBackColour.R, (int)properties.FillBackColour.G, (int)properties.FillBackColour.B),
                    EdgeType = properties.EdgeType,
                    EdgeThickness = properties.EdgeThickness,
                    EdgePitch = properties.EdgePitch,
                    EdgeColour = Color.FromArgb((int)properties.EdgeColour.A, (int)properties.EdgeColour.R, (int)properties.EdgeColour.G, (int)properties.EdgeColour.B),
                    EsriSymbologyXML = properties.EsriSymbologyXML
                };
            }
        }

        /// <summary>
        /// Uses the same conversion as AddFeature, including the R, G, B, A colour order, but
        /// applies the values to an existing feature through sUpdateFeatureProperties. Every field
        /// of properties is copied across.
        /// </summary>
        public void SetFeatureProperties(Guid feature, GeoStringFeatureProperties properties)
        {
            using (colour fill = new colour(properties.FillColour.R, properties.FillColour.G, properties.FillColour.B, properties.FillColour.A))
            using (colour back = new colour(properties.FillBackColour.R, properties.FillBackColour.G, properties.FillBackColour.B, properties.FillBackColour.A))
            using (colour edge = new colour(properties.EdgeColour.R, properties.EdgeColour.G, properties.EdgeColour.B, properties.EdgeColour.A))
            using (Ixritra.Engine.Core.SWIG.GeoStringFeatureProperties featureProperties = new Ixritra.Engine.Core.SWIG.GeoStringFeatureProperties 
            {
                DefaultSnappingItem = properties.DefaultSnappingItem,
                Description = properties.Description,
                IsPolygon = properties.IsPolygon,
                Name = properties.Name,
                FillType = properties.FillType,
                FillSize = properties.FillSize,
                FillThickness = properties.FillThickness,
                FillDensity = properties.FillDensity,
                FillColour = fill,
                FillBackColour = back,
                EdgeType = properties.EdgeType,
                EdgeThickness = properties.EdgeThickness,
                EdgePitch = properties.EdgePitch,
                EdgeColour = edge,
                EsriSymbologyXML = properties.EsriSymbologyXML
            }) 
            {
                if (ipModel.sUpdateFeatureProperties(feature, featureProperties) != 0)
                    throw new UnmanagedException(_n("IGeoStringModel.sSetFeatureProperties"));
            }
        }

        public void RemoveFeature(Guid feature)
        {
            if (ipModel.sRemoveFeature(feature) != 0)
                throw new UnmanagedException(_n("IGeoStringModel.sRemoveFeature"));
        }

        /// <summary>
        /// Same copy-out pattern as GetFeatureNames, applied to the model's section names.
        /// </summary>
        public List<string> GetSectionNames()
        {
            List<string> names = new List<string>();
            using (utf8str_vector vector = ipModel.GetSectionNames())
            {
                foreach (string v in vector)
                    names.Add(v);
            }
            return names;
        }

        public Guid GetSectionGuidOrNullIfNotExists(string sectionName)
        {
            return ipModel.GetSectionGuidOrNullIfNotExists(sectionName);
        }

        /// <summary>
        /// Looks up a section by its full properties rather than by name, converting them the same
        /// way as AddSection and handing them to DoesSectionExist. section starts as Guid.Empty and
        /// is returned as is unless the native call writes a Guid into it.
        /// </summary>
        public Guid GetSectionGuidOrNullIfNotExists(GeoStringSectionProperties properties)
        {
            Guid section = Guid.Empty;
            using (GTLDoublePlane plane = new GTLDoublePlane(properties.Plane.A, properties.Plane.B, properties.Plane.C, properties.Plane.D))
            using (Ixritra.Engine.Core.SWIG.GeoStringSectionProperties stringProperties = new Ixritra.Engine.Core.SWIG.GeoStringSectionProperties
            {
                Name = properties.Name,
                ContainerName = properties.ContainerName,
                Plane = plane,
                Orientation = properties.Orientation,
                Easting = properties.Easting,
                Northing = properties.Northing,
                Elevation = properties.Elevation,
                Azimuth = properties.Azimuth,
                Swing = properties.Swing
            })
            {
                ipModel.DoesSectionExist(stringProperties, ref section);
            }
            return section;
        }

        public bool DoesSectionExist(Guid section)
        {
            return ipModel.DoesSectionExist(section);
        }

        /// <summary>
        /// Fills a SWIG section object from the model and converts it with
        /// GeoStringSectionPropertiesFromSwig before the using block disposes it.
        /// </summary>
        public GeoStringSectionProperties GetSectionProperties(Guid section)
        {
            using (Ixritra.Engine.Core.SWIG.GeoStringSectionProperties stringProperties = new Ixritra.Engine.Core.SWIG.GeoStringSectionProperties())
            {
                if (ipModel.sGetSectionProperties(section, stringProperties) != 0)
                    throw new UnmanagedException(_n("IGeoStringModel.sGetSectionProperties"));

                return GeoStringSectionPropertiesFromSwig(stringProperties);
            }
        }

        /// <summary>
        /// Copies a SWIG section into a new managed object, including a new GeoStringSectionPlane
        /// built from the four plane coefficients. The method is static and internal, so other code
        /// in the assembly can convert SWIG sections without a model instance.
        /// </summary>
        internal static GeoStringSectionProperties GeoStringSectionPropertiesFromSwig(Ixritra.Engine.Core.SWIG.GeoStringSectionProperties stringProperties)
        {
            return new GeoStringSectionProperties
            {
                Name = stringProperties.Name,
                ContainerName = stringProperties.ContainerName,
                Plane = new GeoStringSectionPlane
                {
                    A = stringProperties.Plane.A,
                    B = stringProperties.Plane.B,
                    C = stringProperties.Plane.C,
                    D = stringProperties.Plane.D
                },
                Orientation = stringProperties.Orientation,
                Easting = stringProperties.Easting,
                Northing = stringProperties.Northing,
                Elevation = stringProperties.Elevation,
                Azimuth = stringProperties.Azimuth,
                Swing = stringProperties.Swing
            };
        }

        public void RemoveSection(Guid section)
        {
            if (ipModel.sRemoveSection(section) != 0)
                throw new UnmanagedException(_n("IGeoStringModel.sRemoveSection"));
        }

        public bool FeatureHasShapes(Guid feature)
        {
            return ipModel.FeatureHasShapes(feature);
        }

        /// <summary>
        /// Passes both the feature Guid and the other geo-string file path straight to the native
        /// check and returns its answer.
        /// </summary>
        public bool FeatureHasShapesNotOnASection(Guid featureGUID, string otherGeoStringFile)
        {
            return ipModel.FeatureHasShapesNotOnASection(featureGUID, otherGeoStringFile);
        }

        /// <summary>
        /// Imports the named feature from another geo-string file into this model; a nonzero status
        /// throws, naming sImportFeature.
        /// </summary>
        public void ImportFeature(string otherGeoStringFile, string featureName)
        {
            if (ipModel.sImportFeature(otherGeoStringFile, featureName) != 0)
                throw new UnmanagedException(_n("IGeoStringModel.sImportFeature"));
        }

        public uint GetNumberOfShapesForFeatureAndSection(Guid featureGUID, Guid sectionGUID)
        {
            return ipModel.GetNumberOfShapesForFeatureAndSection(featureGUID, sectionGUID);
        }

        public bool HasWireframeHistory(Guid featureGUID)
        {
            return ipModel.HasWireframeHistory(featureGUID);
        }

        /// <summary>
        /// ClearWorking, SaveWorking and the density and active-shape methods below each forward
        /// one call about the model's working state and throw on a nonzero status; none of them
        /// keeps any managed state.
        /// </summary>
        public void ClearWorking()
        {
            if (ipModel.sClearWorking() != 0)
                throw new UnmanagedException(_n("IGeoStringModel.sClearWorking"));
        }

        public void SaveWorking()
        {
            if (ipModel.sSaveWorking() != 0)
                throw new UnmanagedException(_n("IGeoStringModel.sSaveWorking"));
        }

        public void IncreaseDensityWorking(System.Guid shapeGUID)
        {
            if (ipModel.sIncreaseDensityWorking(shapeGUID) != 0)
                throw new UnmanagedException(_n("IGeoStringModel.sIncreaseDensityWorking"));
        }

        public void DecreaseDensityWorking(System.Guid shapeGUID)
        {
            if (ipModel.sDecreaseDensityWorking(shapeGUID) != 0)
                throw new UnmanagedException(_n("IGeoStringModel.sDecreaseDensityWorking"));
        }

        public void SetActiveWorking(System.Guid shapeGUID)
        {
            if (ipModel.sSetActiveWorking(shapeGUID) != 0)
                throw new UnmanagedException(_n("IGeoStringModel.sSetActiveWorking"));
        }

        /// <summary>
        /// Saves through sSave; Export below writes instead to a new file path given by the caller.
        /// </summary>
        public void Save()
        {
            if (ipModel.sSave() != 0)
                throw new UnmanagedException(_n("IGeoStringModel.sSave"));
        }

        public void Export(string newGeostringFile)
        {
            if (ipModel.sExport(newGeostringFile) != 0)
                throw new UnmanagedException(_n("IGeoStringModel.sExport"));
        }

        /// <summary>
        /// Destroys the native model before disposing its SWIG wrapper, then clears ipModel, so a
        /// second Dispose throws NullReferenceException.
        /// </summary>
        public void Dispose()
        {
            ipModel.Destroy();
            ipModel.Dispose();
            ipModel = null;
        }
    }
}
