/*
 * Static helpers that read and write descriptive values in an IMETA store: name, description,
 * keywords, coordinate system, extents, boundary polygons, a colour transform, point and line
 * render settings and a document extension. Each helper first resolves a class handle and an
 * attribute handle by path through hResolveUMN, where uint.MaxValue means the lookup failed.
 * Getters then ask hFindData whether the class holds a value for that attribute before reading it,
 * while setters write straight away. Each failed check returns false, and out parameters are given
 * defaults or fresh objects before any lookup. The database render helpers store a RenderAsLines
 * flag and use it to pick between the shared line and point helpers, which take the class path as
 * a parameter.
 */
using System;
using Ixritra.Engine.Core.SWIG;

namespace Ixritra.PELNELIA.Client.Library.MetaData
{
	/// <summary>
	/// Holds no state; every method takes the IMETA to work on as its first argument. Order matters
	/// only within one store: for example, the RenderAsLines flag written by
	/// bSetDatabaseRenderInformation decides which attributes bGetDatabaseRenderInformation reads
	/// back.
	/// </summary>
	public class Util
    {
        /// <summary>
        /// Retrieve the data name from the meta-data
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="strName">The data name</param>
        /// <returns></returns>
        public static bool bGetName(IMETA oMeta, out string strName)
        {
            // Set before any lookup so that a false return still gives the caller an empty string.
            strName = string.Empty;

            uint uiMetaHandle;
            uint uiMetaHandleName;
            // Receives the string read by sGetAttribString; its Capacity, 1024 here, is passed to
            // the read as the buffer size.
            UTF8RefString tr = new UTF8RefString(string.Empty, 1024);

            // Both handles are resolved from the class base, and each is checked against
            // uint.MaxValue before it is used.
            uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            uiMetaHandleName = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "ATTRIB:/Ixritra/Data/Name", true);
            if (uiMetaHandle == uint.MaxValue || uiMetaHandleName == uint.MaxValue)
                return false;
            // Returns false when the Data class holds no value for Name, so a name that was never
            // stored is reported here rather than at the read below.
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandleName) == uint.MaxValue)
                return false;
            // A non-zero status from the read counts as failure, and strName stays empty.
            if (oMeta.sGetAttribString(uiMetaHandle, uiMetaHandleName, ref tr, tr.Capacity) != 0)
                return false;

            strName = tr.ToString();

            return true;
        }

        /// <summary>
        /// Set a data name in the meta-data
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="strName">The data name</param>
        /// <returns></returns>
        public static bool bSetName(IMETA oMeta, string strName)
        {
            // Unlike bGetName, there is no hFindData check, so the value is written whether or not
            // one was stored before.
            uint uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            uint uiMetaHandleName = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "ATTRIB:/Ixritra/Data/Name", true);
            if (uiMetaHandle == uint.MaxValue || uiMetaHandleName == uint.MaxValue)
                return false;
            // Zero is success; any other status returns false.
            if (oMeta.sSetString(uiMetaHandle, uiMetaHandleName, strName) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Retrieve the data description from the meta-data
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="strDescription">The data description</param>
        /// <returns></returns>
        public static bool bGetDescription(IMETA oMeta, out string strDescription)
        {
            // Same steps as bGetName but for the Description attribute; the out value starts empty
            // so that a false return leaves it empty.
            strDescription = string.Empty;

            uint uiMetaHandle;
            uint uiMetaHandleDescription;
            UTF8RefString tr = new UTF8RefString(string.Empty, 1024);

            uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            uiMetaHandleDescription = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "ATTRIB:/Ixritra/Data/Description", true);
            if (uiMetaHandle == uint.MaxValue || uiMetaHandleDescription == uint.MaxValue)
                return false;
            // A description that was never stored fails here, before the read is attempted.
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandleDescription) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribString(uiMetaHandle, uiMetaHandleDescription, ref tr, tr.Capacity) != 0)
                return false;

            strDescription = tr.ToString();

            return true;
        }

        /// <summary>
        /// Set a data description in the meta-data
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="strDescription">The data description</param>
        /// <returns></returns>
        public static bool bSetDescription(IMETA oMeta, string strDescription)
        {
            // Writes without checking for an existing value, the same as bSetName.
            uint uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            uint uiMetaHandleDescription = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "ATTRIB:/Ixritra/Data/Description", true);
            if (uiMetaHandle == uint.MaxValue || uiMetaHandleDescription == uint.MaxValue)
                return false;
            if (oMeta.sSetString(uiMetaHandle, uiMetaHandleDescription, strDescription) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Determines if data has a coordinate system meta-data
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <returns></returns>
        public static bool bHasCoordinateSystem(IMETA oMeta)
        {
            // Only tests for presence: both handles must resolve and hFindData must find a stored
            // value. The coordinate system itself is not read.
            uint uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            uint uiMetaHandleCS = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/CoordinateSystem", true);
            if (uiMetaHandle == uint.MaxValue || uiMetaHandleCS == uint.MaxValue)
                return false;
            // A resolvable attribute with no stored value in the Data class still gives false.
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandleCS) == uint.MaxValue)
                return false;

            return true;
        }

        /// <summary>
        /// Retrieve the data coordinate system from the meta-data
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="oIPJ">The data coordinate system</param>
        /// <returns></returns>
        public static bool bGetCoordinateSystem(IMETA oMeta, out IIPJ oIPJ)
        {
            // Created before any check, so the caller receives this object even when the method
            // returns false. It is also the target that sGetObject fills through its internal
            // pointer.
            oIPJ = IIPJ.ipCreate();
            uint uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            uint uiMetaHandleCS = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/CoordinateSystem", true);
            if (uiMetaHandle == uint.MaxValue || uiMetaHandleCS == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandleCS) == uint.MaxValue)
                return false;
            // Reads the stored coordinate system into the native object behind oIPJ; a non-zero
            // status returns false.
            if (oMeta.sGetObject(uiMetaHandle, uiMetaHandleCS, oIPJ.pGetInternal()) != 0)
                return false;

            // A stored object whose source type has the numeric value 4 is reported as false even
            // though the read succeeded; oIPJ still holds what was read.
            if (oIPJ.eSourceType() == (IPJ_TYPE)4)
                return false;

            return true;
        }

        /// <summary>
        /// Set a data coordinate system in the meta-data
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="oIPJ">The data coordinate system</param>
        /// <returns></returns>
        public static bool bSetCoordinateSystem(IMETA oMeta, IIPJ oIPJ)
        {
            // Writes the object behind oIPJ without first checking for a stored value.
            uint uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            uint uiMetaHandleCS = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/CoordinateSystem", true);
            if (uiMetaHandle == uint.MaxValue || uiMetaHandleCS == uint.MaxValue)
                return false;
            // A non-zero status from the write returns false.
            if (oMeta.sSetObject(uiMetaHandle, uiMetaHandleCS, oIPJ.pGetInternal()) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Return true if the meta-data contains bounding information 
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <returns></returns>
        public static bool bHasExtents(IMETA oMeta)
        {
            // The Data class is resolved once, and its handle is reused for each of the four
            // bounds.
            uint uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            if (uiMetaHandle == uint.MaxValue)
                return false;

            // The bounds are checked in the order MaxX, MaxY, MinX, MinY. The first one that fails
            // to resolve or has no stored value returns false, so true means all four are present.
            uint uiMetaHandleMaxX = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/BoundingMaxX", true);
            if (uiMetaHandleMaxX == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandleMaxX) == uint.MaxValue)
                return false;

            uint uiMetaHandleMaxY = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/BoundingMaxY", true);
            if (uiMetaHandleMaxY == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandleMaxY) == uint.MaxValue)
                return false;

            uint uiMetaHandleMinX = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/BoundingMinX", true);
            if (uiMetaHandleMinX == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandleMinX) == uint.MaxValue)
                return false;

            uint uiMetaHandleMinY = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/BoundingMinY", true);
            if (uiMetaHandleMinY == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandleMinY) == uint.MaxValue)
                return false;

            return true;
        }

        /// <summary>
        /// Return the meta-data bounding information
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="oExtents">The bounding data</param>
        /// <returns></returns>
        public static bool bGetExtents(IMETA oMeta, out GS_D2AREA oExtents)
        {
            uint uiMetaHandle, uiMetaHandleMaximum;
            // All four locals start at Constant.GS_R8DM and are copied into oExtents only after
            // every read has succeeded.
            double dMinX = Constant.GS_R8DM, dMinY = Constant.GS_R8DM, dMaxX = Constant.GS_R8DM, dMaxY = Constant.GS_R8DM;

            // A default GS_D2AREA is assigned first, so after any false return oExtents holds this
            // value and is never partly filled.
            oExtents = new GS_D2AREA();
            uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            if (uiMetaHandle == uint.MaxValue)
                return false;

            // One handle variable is reused for all four attributes whatever its name says; each
            // attribute is resolved again just before use.
            uiMetaHandleMaximum = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/BoundingMaxX", true);
            if (uiMetaHandleMaximum == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandleMaximum) == uint.MaxValue)
                return false;
            // sGetAttribValue fills the double through ref. A non-zero status ends the method
            // before anything reaches oExtents.
            if (oMeta.sGetAttribValue(uiMetaHandle, uiMetaHandleMaximum, ref dMaxX) != 0)
                return false;

            // Same resolve, find and read sequence as for MaxX, now for MaxY; MinX and MinY follow
            // in that order.
            uiMetaHandleMaximum = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/BoundingMaxY", true);
            if (uiMetaHandleMaximum == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandleMaximum) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiMetaHandle, uiMetaHandleMaximum, ref dMaxY) != 0)
                return false;

            uiMetaHandleMaximum = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/BoundingMinX", true);
            if (uiMetaHandleMaximum == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandleMaximum) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiMetaHandle, uiMetaHandleMaximum, ref dMinX) != 0)
                return false;

            uiMetaHandleMaximum = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/BoundingMinY", true);
            if (uiMetaHandleMaximum == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandleMaximum) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiMetaHandle, uiMetaHandleMaximum, ref dMinY) != 0)
                return false;

            // Reached only when all four reads returned zero.
            oExtents.dMaxX = dMaxX;
            oExtents.dMaxY = dMaxY;
            oExtents.dMinX = dMinX;
            oExtents.dMinY = dMinY;

            return true;
        }

        /// <summary>
        /// Set the meta-data bounding data
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="oExtents">The bounding data</param>
        /// <returns></returns>
        public static bool bSetExtents(IMETA oMeta, GS_D2AREA oExtents)
        {
            // The bounds are written one at a time in the order MaxX, MaxY, MinX, MinY, with no
            // hFindData checks.
            uint uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            if (uiMetaHandle == uint.MaxValue)
                return false;

            uint uiMetaHandleMaximum = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/BoundingMaxX", true);
            if (uiMetaHandleMaximum == uint.MaxValue)
                return false;
            // A false return after this point leaves the bounds already written in place; nothing
            // here undoes them, so the stored extents can hold a mix of new and earlier values.
            if (oMeta.sSetAttribValue(uiMetaHandle, uiMetaHandleMaximum, oExtents.dMaxX) != 0)
                return false;

            uiMetaHandleMaximum = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/BoundingMaxY", true);
            if (uiMetaHandleMaximum == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiMetaHandle, uiMetaHandleMaximum, oExtents.dMaxY) != 0)
                return false;

            uiMetaHandleMaximum = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/BoundingMinX", true);
            if (uiMetaHandleMaximum == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiMetaHandle, uiMetaHandleMaximum, oExtents.dMinX) != 0)
                return false;

            uiMetaHandleMaximum = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/BoundingMinY", true);
            if (uiMetaHandleMaximum == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiMetaHandle, uiMetaHandleMaximum, oExtents.dMinY) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Retrieve the data keywords
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="strKeywords">The data keywords</param>
        /// <returns></returns>
        public static bool bGetKeywords(IMETA oMeta, out string strKeywords)
        {
            strKeywords = string.Empty;

            uint uiMetaHandle;
            uint uiMetaHandleKeywords;
            // Keywords get a buffer capacity of 4096, four times the 1024 used for the name and
            // the description.
            UTF8RefString tr = new UTF8RefString(string.Empty, 4096);

            uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            uiMetaHandleKeywords = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "ATTRIB:/Ixritra/Data/Keywords", true);
            if (uiMetaHandle == uint.MaxValue || uiMetaHandleKeywords == uint.MaxValue)
                return false;
            // A keywords value that was never stored returns false and leaves strKeywords empty.
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandleKeywords) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribString(uiMetaHandle, uiMetaHandleKeywords, ref tr, tr.Capacity) != 0)
                return false;

            strKeywords = tr.ToString();

            return true;
        }

        /// <summary>
        /// Set the data keywords in the meta-data
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="strKeywords">The data keywords</param>
        /// <returns></returns>
        public static bool bSetKeywords(IMETA oMeta, string strKeywords)
        {
            // Same handles as bGetKeywords; the value is written without an hFindData check.
            uint uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            uint uiMetaHandleKeywords = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "ATTRIB:/Ixritra/Data/Keywords", true);
            if (uiMetaHandle == uint.MaxValue || uiMetaHandleKeywords == uint.MaxValue)
                return false;
            if (oMeta.sSetString(uiMetaHandle, uiMetaHandleKeywords, strKeywords) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Retrieve the data boundary polygon meta-data
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="oPPLY">The polygon</param>
        /// <returns></returns>
        public static bool bGetBoundary(IMETA oMeta, out IPPLY oPPLY)
        {
            // Created before the lookups, so the caller always gets a polygon object. It stays as
            // created when the method returns false before the read.
            oPPLY = IPPLY.ipCreate();
            uint uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            uint uiMetaHandlePoly = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/Boundary", true);
            if (uiMetaHandle == uint.MaxValue || uiMetaHandlePoly == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandlePoly) == uint.MaxValue)
                return false;
            // Fills the polygon through its internal pointer; a non-zero status returns false.
            if (oMeta.sGetObject(uiMetaHandle, uiMetaHandlePoly, oPPLY.pGetInternal()) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Set the data boundary polygon meta-data
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="oPPLY">The polygon</param>
        /// <returns></returns>
        public static bool bSetBoundary(IMETA oMeta, IPPLY oPPLY)
        {
            uint uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            uint uiMetaHandlePoly = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/Boundary", true);
            if (uiMetaHandle == uint.MaxValue || uiMetaHandlePoly == uint.MaxValue)
                return false;
            // Writes the polygon to Boundary without checking for a stored value.
            if (oMeta.sSetObject(uiMetaHandle, uiMetaHandlePoly, oPPLY.pGetInternal()) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Set the data survey boundary polygon meta-data
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="oPPLY">The polygon</param>
        /// <returns></returns>
        public static bool bSetSurveyBoundary(IMETA oMeta, IPPLY oPPLY)
        {
            uint uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data", true);
            // SurveyBoundary is a separate attribute from Boundary in the same class. This method
            // writes only SurveyBoundary, and bGetBoundary does not read it.
            uint uiMetaHandlePoly = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/SurveyBoundary", true);
            if (uiMetaHandle == uint.MaxValue || uiMetaHandlePoly == uint.MaxValue)
                return false;
            if (oMeta.sSetObject(uiMetaHandle, uiMetaHandlePoly, oPPLY.pGetInternal()) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Get the Chunk Transform ITR from Meta Data
        /// </summary>
        /// <param name="oMeta">Current Grid Meta Data</param>
        /// <param name="oITR">ITR Object</param>
        /// <returns>True upon success else False.</returns>
        public static bool bGetITR(IMETA oMeta, out IITR oITR)
        {
            // Created before any lookup, so oITR is assigned even when the method returns false.
            oITR = IITR.ipCreate();
            // Unlike the other single-value helpers, this one works on the Grid/Display class and
            // its Colour transform attribute instead of the Data class.
            uint uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data/Grid/Display", true);
            uint uiMetaHandleITR = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/Grid/Display/Colour transform", true);
            if (uiMetaHandle == uint.MaxValue || uiMetaHandleITR == uint.MaxValue)
                return false;
            // The transform must already be stored in that class; otherwise the method returns
            // false without reading.
            if (oMeta.hFindData(uiMetaHandle, uiMetaHandleITR) == uint.MaxValue)
                return false;
            if (oMeta.sGetObject(uiMetaHandle, uiMetaHandleITR, oITR.pGetInternal()) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Get the point rendering meta-information
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="strFont">The font</param>
        /// <param name="fSize">The symbol size</param>
        /// <param name="usSymbol">The symbol number</param>
        /// <param name="bAlpha">The color alpha</param>
        /// <param name="bRed">The color red</param>
        /// <param name="bGreen">The color green</param>
        /// <param name="bBlue">The color blue</param>
        /// <returns></returns>
        public static bool bGetHXYZRenderInformation(IMETA oMeta, out string strFont, out float fSize, out ushort usSymbol, out byte bAlpha, out byte bRed, out byte bGreen, out byte bBlue)
        {
            // Passes the HXYZ render class path, with no prefix, to the shared point helper, which
            // builds the class name and the attribute names from it.
            return bGetPointRenderInformation(oMeta, "/Ixritra/Data/HXYZ/Render", out strFont, out fSize, out usSymbol, out bAlpha, out bRed, out bGreen, out bBlue);
        }

        /// <summary>
        /// Set the point rendering meta-information
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="strFont">The font</param>
        /// <param name="fSize">The symbol size</param>
        /// <param name="usSymbol">The symbol number</param>
        /// <param name="bAlpha">The color alpha</param>
        /// <param name="bRed">The color red</param>
        /// <param name="bGreen">The color green</param>
        /// <param name="bBlue">The color blue</param>
        /// <returns></returns>
        public static bool bSetHXYZRenderInformation(IMETA oMeta, string strFont, float fSize, ushort usSymbol, byte bAlpha, byte bRed, byte bGreen, byte bBlue)
        {
            // Writes through the shared point helper under the same HXYZ render path that
            // bGetHXYZRenderInformation reads.
            return bSetPointRenderInformation(oMeta, "/Ixritra/Data/HXYZ/Render", strFont, fSize, usSymbol, bAlpha, bRed, bGreen, bBlue);
        }

        /// <summary>
        /// Get the database rendering meta-information
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="bRenderAsLine">True to render as lines rather than points</param>
        /// <param name="strFont">The font</param>
        /// <param name="fSize">The symbol size</param>
        /// <param name="usSymbol">The symbol number</param>
        /// <param name="bAlpha">The color alpha</param>
        /// <param name="bRed">The color red</param>
        /// <param name="bGreen">The color green</param>
        /// <param name="bBlue">The color blue</param>
        /// <returns></returns>
        public static bool bGetDatabaseRenderInformation(IMETA oMeta, out bool bRenderAsLine, out string strFont, out float fSize, out ushort usSymbol, out byte bAlpha, out byte bRed, out byte bGreen, out byte bBlue)
        {
            // These defaults are what the caller sees if the render class or the RenderAsLines
            // flag cannot be found or read.
            bRenderAsLine = true;
            strFont = string.Empty;
            fSize = 2f;
            usSymbol = 0;
            bAlpha = 255;
            bRed = 0;
            bGreen = 0;
            bBlue = 0;

            // The database render settings have their own class. The line and point helpers below
            // are given this path without the CLASS: prefix.
            uint uiMetaHandleRender = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data/Database/Render", true);
            if (uiMetaHandleRender == uint.MaxValue)
                return false;

            uint uiMetaHandleLines = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/Database/Render/RenderAsLines", true);
            if (uiMetaHandleLines == uint.MaxValue)
                return false;
            // A flag that was never stored returns false and the defaults above stay in place.
            if (oMeta.hFindData(uiMetaHandleRender, uiMetaHandleLines) == uint.MaxValue)
                return false;
            // Reads the stored flag into bRenderAsLine, replacing the default of true.
            if (oMeta.sGetAttribValue(uiMetaHandleRender, uiMetaHandleLines, ref bRenderAsLine) != 0)
                return false;
            // Line branch: the line helper resets and fills only size and colour, so strFont and
            // usSymbol keep the empty and zero values set above. For example, a stored flag of
            // true and a stored Size of 3 give fSize 3, an empty strFont and usSymbol 0.
            if (bRenderAsLine)
                return bGetLineRenderInformation(oMeta, "/Ixritra/Data/Database/Render", out fSize, out bAlpha, out bRed, out bGreen, out bBlue);
            // Point branch: the point helper resets fSize to 10 before reading, so after a failed
            // point read fSize is 10, not the 2 set above.
            return bGetPointRenderInformation(oMeta, "/Ixritra/Data/Database/Render", out strFont, out fSize, out usSymbol, out bAlpha, out bRed, out bGreen, out bBlue);
        }

        /// <summary>
        /// Set the database rendering meta-information
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="bRenderAsLine">True to render as lines rather than points</param>
        /// <param name="strFont">The font</param>
        /// <param name="fSize">The symbol size</param>
        /// <param name="usSymbol">The symbol number</param>
        /// <param name="bAlpha">The color alpha</param>
        /// <param name="bRed">The color red</param>
        /// <param name="bGreen">The color green</param>
        /// <param name="bBlue">The color blue</param>
        /// <returns></returns>
        public static bool bSetDatabaseRenderInformation(IMETA oMeta, bool bRenderAsLine, string strFont, float fSize, ushort usSymbol, byte bAlpha, byte bRed, byte bGreen, byte bBlue)
        {
            // The flag is written before the render attributes, and the getter uses it later to
            // decide which set to read.
            uint uiMetaHandleRender = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data/Database/Render", true);
            if (uiMetaHandleRender == uint.MaxValue)
                return false;

            uint uiMetaHandleLines = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/Database/Render/RenderAsLines", true);
            if (uiMetaHandleLines == uint.MaxValue)
                return false;
            // If this write succeeds but the helper that follows fails, the flag stays written and
            // false is returned.
            if (oMeta.sSetAttribValue(uiMetaHandleRender, uiMetaHandleLines, bRenderAsLine) != 0)
                return false;
            // Only the attributes of the chosen kind are written. The line helper ignores strFont
            // and usSymbol, and point attributes stored earlier are left as they were.
            if (bRenderAsLine)
                return bSetLineRenderInformation(oMeta, "/Ixritra/Data/Database/Render", fSize, bAlpha, bRed, bGreen, bBlue);
            return bSetPointRenderInformation(oMeta, "/Ixritra/Data/Database/Render", strFont, fSize, usSymbol, bAlpha, bRed, bGreen, bBlue);
        }

        /// <summary>
        /// Get the point rendering meta-information
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="strClass">The meta data class</param>
        /// <param name="strFont">The font</param>
        /// <param name="fSize">The symbol size</param>
        /// <param name="usSymbol">The symbol number</param>
        /// <param name="bAlpha">The color alpha</param>
        /// <param name="bRed">The color red</param>
        /// <param name="bGreen">The color green</param>
        /// <param name="bBlue">The color blue</param>
        /// <returns></returns>
        public static bool bGetPointRenderInformation(IMETA oMeta, string strClass, out string strFont, out float fSize, out ushort usSymbol, out byte bAlpha, out byte bRed, out byte bGreen, out byte bBlue)
        {
            uint uiMetaHandleClass, uiMetaHandleData;
            // Constant.MAX_PATH sets the capacity of the buffer that receives the font name.
            UTF8RefString tr = new UTF8RefString(string.Empty, Constant.MAX_PATH);

            // Point defaults, with a size of 10. Fields are read in order, so a false return can
            // leave earlier fields holding stored values and later fields holding these defaults.
            strFont = string.Empty;
            fSize = 10;
            usSymbol = 0;
            bAlpha = 255;
            bRed = 0;
            bGreen = 0;
            bBlue = 0;

            // strClass is a path without a prefix. "CLASS:" is added for the class lookup, while
            // attribute names are formed as strClass plus a suffix, for example
            // "/Ixritra/Data/HXYZ/Render/Font".
            uiMetaHandleClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:" + strClass, true);
            if (uiMetaHandleClass == uint.MaxValue)
                return false;

            // Each attribute is resolved from strClass plus a suffix, checked for a stored value
            // in the class, then read. The order is Font, Size, Symbol, ColorAlpha, ColorRed,
            // ColorGreen, ColorBlue.
            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/Font", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandleClass, uiMetaHandleData) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribString(uiMetaHandleClass, uiMetaHandleData, ref tr, tr.Capacity) != 0)
                return false;
            // Assigned before the next lookup, so a later failure still returns the font that was
            // read.
            strFont = tr.ToString();

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/Size", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandleClass, uiMetaHandleData) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiMetaHandleClass, uiMetaHandleData, ref fSize) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/Symbol", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandleClass, uiMetaHandleData) == uint.MaxValue)
                return false;
            // The symbol is read as a ushort, the same type bSetPointRenderInformation writes it
            // with.
            if (oMeta.sGetAttribValue(uiMetaHandleClass, uiMetaHandleData, ref usSymbol) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorAlpha", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandleClass, uiMetaHandleData) == uint.MaxValue)
                return false;
            // Each colour channel is read as a byte, so its value is 0 to 255.
            if (oMeta.sGetAttribValue(uiMetaHandleClass, uiMetaHandleData, ref bAlpha) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorRed", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandleClass, uiMetaHandleData) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiMetaHandleClass, uiMetaHandleData, ref bRed) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorGreen", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandleClass, uiMetaHandleData) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiMetaHandleClass, uiMetaHandleData, ref bGreen) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorBlue", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandleClass, uiMetaHandleData) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiMetaHandleClass, uiMetaHandleData, ref bBlue) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Set the point rendering meta-information
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="strClass">The meta data class</param>
        /// <param name="strFont">The font</param>
        /// <param name="fSize">The symbol size</param>
        /// <param name="usSymbol">The symbol number</param>
        /// <param name="bAlpha">The color alpha</param>
        /// <param name="bRed">The color red</param>
        /// <param name="bGreen">The color green</param>
        /// <param name="bBlue">The color blue</param>
        /// <returns></returns>
        public static bool bSetPointRenderInformation(IMETA oMeta, string strClass, string strFont, float fSize, ushort usSymbol, byte bAlpha, byte bRed, byte bGreen, byte bBlue)
        {
            uint uiMetaHandleClass, uiMetaHandleData;

            // Builds paths the same way as the getter: a CLASS: prefix for the class and suffixes
            // on strClass for the attributes.
            uiMetaHandleClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:" + strClass, true);
            if (uiMetaHandleClass == uint.MaxValue)
                return false;

            // Writes in the same order the getter reads, with no hFindData checks. A failure stops
            // at that attribute and leaves the earlier ones written.
            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/Font", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.sSetString(uiMetaHandleClass, uiMetaHandleData, strFont) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/Size", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            // Size is written as a float and Symbol as a ushort below; C# picks the
            // sSetAttribValue overload from each argument's type.
            if (oMeta.sSetAttribValue(uiMetaHandleClass, uiMetaHandleData, fSize) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/Symbol", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiMetaHandleClass, uiMetaHandleData, usSymbol) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorAlpha", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiMetaHandleClass, uiMetaHandleData, bAlpha) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorRed", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiMetaHandleClass, uiMetaHandleData, bRed) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorGreen", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiMetaHandleClass, uiMetaHandleData, bGreen) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorBlue", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiMetaHandleClass, uiMetaHandleData, bBlue) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Get the line rendering meta-information
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="strClass">The meta data class</param>
        /// <param name="fSize">The line size</param>
        /// <param name="bAlpha">The color alpha</param>
        /// <param name="bRed">The color red</param>
        /// <param name="bGreen">The color green</param>
        /// <param name="bBlue">The color blue</param>
        /// <returns></returns>
        public static bool bGetLineRenderInformation(IMETA oMeta, string strClass, out float fSize, out byte bAlpha, out byte bRed, out byte bGreen, out byte bBlue)
        {
            uint uiMetaHandleClass, uiMetaHandleData;

            // Line defaults use a size of 2, unlike the point default of 10; alpha defaults to 255
            // and the other channels to 0.
            fSize = 2;
            bAlpha = 255;
            bRed = 0;
            bGreen = 0;
            bBlue = 0;

            // The line set has no Font and no Symbol. Only Size and the four colour channels are
            // read, in that order, under the same class path the point helper uses.
            uiMetaHandleClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:" + strClass, true);
            if (uiMetaHandleClass == uint.MaxValue)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/Size", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandleClass, uiMetaHandleData) == uint.MaxValue)
                return false;
            // As in the point helper, fields read before a later failure keep their stored values,
            // and the rest keep the defaults above.
            if (oMeta.sGetAttribValue(uiMetaHandleClass, uiMetaHandleData, ref fSize) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorAlpha", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandleClass, uiMetaHandleData) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiMetaHandleClass, uiMetaHandleData, ref bAlpha) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorRed", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandleClass, uiMetaHandleData) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiMetaHandleClass, uiMetaHandleData, ref bRed) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorGreen", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandleClass, uiMetaHandleData) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiMetaHandleClass, uiMetaHandleData, ref bGreen) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorBlue", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiMetaHandleClass, uiMetaHandleData) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiMetaHandleClass, uiMetaHandleData, ref bBlue) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Set the line rendering meta-information
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="strClass">The meta data class</param>
        /// <param name="fSize">The line size</param>
        /// <param name="bAlpha">The color alpha</param>
        /// <param name="bRed">The color red</param>
        /// <param name="bGreen">The color green</param>
        /// <param name="bBlue">The color blue</param>
        /// <returns></returns>
        public static bool bSetLineRenderInformation(IMETA oMeta, string strClass, float fSize, byte bAlpha, byte bRed, byte bGreen, byte bBlue)
        {
            uint uiMetaHandleClass, uiMetaHandleData;

            uiMetaHandleClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:" + strClass, true);
            if (uiMetaHandleClass == uint.MaxValue)
                return false;

            // Writes Size and then the colour channels; the Font and Symbol attributes under
            // strClass are not touched.
            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/Size", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiMetaHandleClass, uiMetaHandleData, fSize) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorAlpha", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiMetaHandleClass, uiMetaHandleData, bAlpha) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorRed", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiMetaHandleClass, uiMetaHandleData, bRed) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorGreen", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiMetaHandleClass, uiMetaHandleData, bGreen) != 0)
                return false;

            uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, strClass + "/ColorBlue", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiMetaHandleClass, uiMetaHandleData, bBlue) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Set document extension in the meta-data
        /// </summary>
        /// <param name="oMeta">The meta data</param>
        /// <param name="extension">The data extension</param>
        /// <returns></returns>
        public static bool bSetExtension(IMETA oMeta, string extension)
        {
            // Works on the Document class beneath Data. No check for an existing value is made
            // before writing.
            uint uiMetaHandle = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_CLASS, "CLASS:/Ixritra/Data/Document", true);
            if (uiMetaHandle == uint.MaxValue)
                return false;

            uint uiMetaHandleData = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.META_OT_ATTRIB, "/Ixritra/Data/Document/Extension", true);
            if (uiMetaHandleData == uint.MaxValue)
                return false;
            if (oMeta.sSetString(uiMetaHandle, uiMetaHandleData, extension) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Create or re-create a meta-data attribute of a specific type
        /// </summary>
        /// <param name="ipMeta">The meta-data</param>
        /// <param name="strName">The meta-data attribute name</param>
        /// <param name="uiClassToken">The meta-data class token</param>
        /// <param name="uiType">The meta-data attribute type</param>
        /// <returns></returns>
        public static uint uiCreateAttribute(IMETA ipMeta, string strName, uint uiClassToken, uint uiType)
        {
            // uint.MaxValue means no attribute with this name exists under the class token.
            uint uiToken = ipMeta.hFindAttribute(strName, uiClassToken);

            // Nothing is deleted when the name is not found, or when the stored type already
            // equals uiType.
            if (uiToken != uint.MaxValue)
            {
                // pre-existing attribute of an inconsistent type, delete
                if (ipMeta.hQueryAttributeType(uiToken) != uiType)
                    ipMeta.sDeleteAttribute(uiToken);
            }

            // hCreateAttribute is called in every case, including when a matching attribute was
            // kept. Its token, not the one from hFindAttribute, is what the method returns.
            uiToken = ipMeta.hCreateAttribute(strName, uiClassToken, uiType);

            return uiToken;
        }
    }
}
