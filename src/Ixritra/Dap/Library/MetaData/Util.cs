/*
 * Reads and writes a fixed set of metadata values on an IMETA object: name, description, keywords,
 * coordinate system, extents, boundaries, colour transform, render settings and a document
 * extension. Each accessor except uiCreateAttribute follows the same path. It resolves a class
 * token and an attribute token by path from hClassBase() with hResolveUMN, treats uint.MaxValue as
 * not found, and then calls a typed get or set. Getters also call hFindData first, so an attribute
 * that is defined but has no stored value reports false instead of being read. In the accessors,
 * status-returning calls count only 0 as success, and any failure becomes a false return. The
 * point and line render helpers take the class path as a parameter and are shared by the HXYZ and
 * Database wrappers.
 */
using System;
using Ixritra.SWIG.Geolib;

namespace Ixritra.Dap.Library.MetaData
{
    /// <summary>
    /// Holds only static methods and no fields, and every method works solely on the IMETA passed
    /// in, so calls carry no state between them and nothing here requires an instance.
    /// </summary>
    public class Util
    {
        /// <summary>
        /// Get the Name attribute from meta
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="strName">Name ref</param>
        public static bool bGetName(IMETA oMeta, out string strName)
        {
            // The out value is set to empty before any lookup, so every early false return leaves
            // the caller an empty string rather than stale text.
            strName = string.Empty;
            uint uiClass, uiAttribute;
            // sGetAttribString fills this buffer of capacity 1024, and its Capacity is passed
            // along with it so the call knows how much room the buffer has.
            UTF8RefString rs = new UTF8RefString(string.Empty, 1024);

            // Both tokens are resolved from the same root, hClassBase(): the class as a group and
            // the name as an attribute. Either lookup yields uint.MaxValue when it fails.
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "ATTRIB:/Ixritra/Data/Name", true);
            // Both tokens are resolved before either is tested, so a missing class and a missing
            // attribute give the same false result, and the caller cannot tell them apart.
            if (uiClass == uint.MaxValue || uiAttribute == uint.MaxValue)
                return false;

            // Having the attribute defined is not enough: hFindData must also locate a value
            // stored for this class and attribute pair. Otherwise the read is skipped and false is
            // returned.
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;

            // Only a status of 0 counts as success. On any other status strName stays empty,
            // because the assignment below is never reached.
            if (oMeta.sGetAttribString(uiClass, uiAttribute, ref rs, rs.Capacity) != 0)
                return false;

            // Conversion happens only after a successful read, so strName ends up as either the
            // stored text or the empty string set at the start.
            strName = rs.ToString();
            return true;
        }

        /// <summary>
        /// Set the Name attribute to meta
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param> 
        /// <param name="strName">Class name</param>
        public static bool bSetName(IMETA oMeta, string strName)
        {
            // Resolves the same class and attribute as bGetName but skips hFindData, because this
            // method writes a value rather than reading one.
            uint uiClass, uiAttribute;
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "ATTRIB:/Ixritra/Data/Name", true);
            if (uiClass == uint.MaxValue || uiAttribute == uint.MaxValue)
                return false;

            // The string is passed on as given. An empty name is not filtered out here and is
            // written like any other value.
            if (oMeta.sSetString(uiClass, uiAttribute, strName) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Get the Description attribute from meta
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="strDescription">Description ref</param>
        public static bool bGetDescription(IMETA oMeta, out string strDescription)
        {
            // Runs the same resolve, hFindData and read steps as bGetName with the Description
            // attribute path. strDescription is empty on every false return.
            strDescription = string.Empty;
            uint uiClass, uiAttribute;
            // Uses the same 1024 capacity as the name buffer; only keywords get a larger buffer.
            UTF8RefString rs = new UTF8RefString(string.Empty, 1024);

            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "ATTRIB:/Ixritra/Data/Description", true);
            if (uiClass == uint.MaxValue || uiAttribute == uint.MaxValue)
                return false;

            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;

            // Only status 0 lets the text through to strDescription; any other status returns
            // false with the empty default still in place.
            if (oMeta.sGetAttribString(uiClass, uiAttribute, ref rs, rs.Capacity) != 0)
                return false;

            strDescription = rs.ToString();
            return true;
        }

        /// <summary>
        /// Set the Description attribute to meta
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param> 
        /// <param name="strDescription">Description string</param>
        public static bool bSetDescription(IMETA oMeta, string strDescription)
        {
            // Uses exactly the class and attribute paths that bGetDescription reads, so the two
            // methods stay paired only while these strings match.
            uint uiClass, uiAttribute;
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "ATTRIB:/Ixritra/Data/Description", true);
            if (uiClass == uint.MaxValue || uiAttribute == uint.MaxValue)
                return false;
            // A nonzero status from sSetString becomes false. The description text is not checked
            // or trimmed before the write.
            if (oMeta.sSetString(uiClass, uiAttribute, strDescription) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Has a Coordinate System
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        public static bool bHasCoordinateSystem(IMETA oMeta)
        {
            // Reports presence only. It runs the same resolve and hFindData steps as
            // bGetCoordinateSystem but never loads the object. So true does not mean
            // bGetCoordinateSystem will succeed, since that method also needs a successful
            // sGetObject and a source type other than UNKNOWN.
            uint uiClass, uiAttribute;

            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            // The attribute string alone identifies the value. The coordinate system, extents and
            // boundary paths have no ATTRIB: prefix, unlike Name, Description and Keywords, and
            // each getter and setter pair uses the identical string.
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/CoordinateSystem", true);
            if (uiClass == uint.MaxValue || uiAttribute == uint.MaxValue)
                return false;

            // A defined attribute with no stored value for this class counts as having no
            // coordinate system.
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;

            return true;
        }

        /// <summary>
        /// Get Coordinate System
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="oIPJ">IPJ ref</param>
        public static bool bGetCoordinateSystem(IMETA oMeta, out IIPJ oIPJ)
        {
            // A new object is created before any lookup, so oIPJ is assigned on every return,
            // including the early false ones. The caller receives it whether or not a value was
            // loaded.
            oIPJ = IIPJ.ipCreate();

            uint uiClass, uiAttribute;

            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/CoordinateSystem", true);
            if (uiClass == uint.MaxValue || uiAttribute == uint.MaxValue)
                return false;

            // The presence check runs before sGetObject, so an absent value returns false without
            // touching oIPJ beyond its creation.
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;

            // sGetObject is given the internal handle of oIPJ as its destination, so the stored
            // value lands in the object already handed back through the out parameter.
            if (oMeta.sGetObject(uiClass, uiAttribute, oIPJ.pGetInternal()) != 0)
                return false;

            // A successful load is still rejected when the object's source type is UNKNOWN. In
            // that case oIPJ keeps whatever was loaded, but the method returns false.
            if (oIPJ.eSourceType() == IPJ_TYPE.UNKNOWN)
                return false;

            return true;
        }

        /// <summary>
        /// Set Coordinate System
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="oIPJ">IPJ</param>
        public static bool bSetCoordinateSystem(IMETA oMeta, IIPJ oIPJ)
        {
            // Resolves the same class and attribute as bGetCoordinateSystem, with no hFindData
            // step because this is a write.
            uint uiClass, uiAttribute;

            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/CoordinateSystem", true);
            if (uiClass == uint.MaxValue || uiAttribute == uint.MaxValue)
                return false;

            // The object is written through its internal handle. The getter's UNKNOWN source-type
            // test is not applied here, so an object of that type can be stored, and the getter
            // would then reject it.
            if (oMeta.sSetObject(uiClass, uiAttribute, oIPJ.pGetInternal()) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Has Extents
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        public static bool bHasExtents(IMETA oMeta)
        {
            // The class is resolved and tested first. Then each of the four bounds is resolved and
            // checked in turn, and the first missing bound ends the check, so true means all four
            // have stored values.
            uint uiClass, uiAttribute;
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            if (uiClass == uint.MaxValue)
                return false;
            // The order is MaxX, MaxY, MinX, MinY, the same order bGetExtents and bSetExtents use.
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/BoundingMaxX", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/BoundingMaxY", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/BoundingMinX", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/BoundingMinY", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            // The last presence check. Reaching the return below means the class and all four
            // bound attributes resolved and each has a stored value.
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;

            return true;
        }

        /// <summary>
        /// Get Extents
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="oExtents">Extent ref</param>
        public static bool bGetExtents(IMETA oMeta, out GS_D2AREA oExtents)
        {
            uint uiClass, uiAttribute;
            // The locals start at Constant.GS_R8DM and are copied into oExtents only after all
            // four reads succeed, so a failure partway never leaves a mix of read and unread
            // bounds in oExtents.
            double dMinX = Constant.GS_R8DM;
            double dMinY = Constant.GS_R8DM;
            double dMaxX = Constant.GS_R8DM;
            double dMaxY = Constant.GS_R8DM;
            // oExtents gets a fresh GS_D2AREA before any lookup, so every false return hands back
            // that unfilled value.
            oExtents = new GS_D2AREA();
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            // The class is tested on its own before any bound is resolved; a missing class ends
            // the method before any attribute lookup.
            if (uiClass == uint.MaxValue)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/BoundingMaxX", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            // sGetAttribValue writes into dMaxX through ref. A nonzero status stops the method
            // before the remaining bounds are read, and oExtents stays unfilled.
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref dMaxX) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/BoundingMaxY", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref dMaxY) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/BoundingMinX", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref dMinX) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/BoundingMinY", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            // MinY is the last read. Only once it succeeds do all four locals hold stored values.
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref dMinY) != 0)
                return false;

            // For example, stored bounds of MinX 100, MinY 200, MaxX 150 and MaxY 260 come back in
            // oExtents unchanged. No check is made that each minimum lies below its maximum.
            oExtents.dMaxX = dMaxX;
            oExtents.dMaxY = dMaxY;
            oExtents.dMinX = dMinX;
            oExtents.dMinY = dMinY;

            return true;
        }

        /// <summary>
        /// Set Extents
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="oExtents">Extent</param>
        public static bool bSetExtents(IMETA oMeta, GS_D2AREA oExtents)
        {
            // Writes the bounds one at a time in the order MaxX, MaxY, MinX, MinY, with no
            // rollback. If, say, the MinX write fails, MaxX and MaxY are already written and the
            // method returns false.
            uint uiClass, uiAttribute;
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            if (uiClass == uint.MaxValue)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/BoundingMaxX", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            // Each value is written as given. Nothing here checks that a minimum is below its
            // maximum or that the value differs from Constant.GS_R8DM.
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, oExtents.dMaxX) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/BoundingMaxY", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, oExtents.dMaxY) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/BoundingMinX", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, oExtents.dMinX) != 0)
                return false;

            // MinY is resolved and written last, so false from this step means the other three
            // bounds have already been stored.
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/BoundingMinY", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, oExtents.dMinY) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Get the Keywords attribute from meta
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="strKeywords">Keywords ref</param>
        public static bool bGetKeywords(IMETA oMeta, out string strKeywords)
        {
            // Runs the same resolve, hFindData and read steps as bGetName with the Keywords path.
            // strKeywords is empty on every false return.
            strKeywords = string.Empty;
            uint uiClass, uiAttribute;
            // Keywords get a 4096-capacity buffer, four times the 1024 used for name and
            // description.
            UTF8RefString rs = new UTF8RefString(string.Empty, 4096);
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "ATTRIB:/Ixritra/Data/Keywords", true);
            if (uiClass == uint.MaxValue || uiAttribute == uint.MaxValue)
                return false;

            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;

            if (oMeta.sGetAttribString(uiClass, uiAttribute, ref rs, rs.Capacity) != 0)
                return false;

            // The keywords come back as one string exactly as stored; nothing here splits it into
            // separate words.
            strKeywords = rs.ToString();
            return true;
        }

        /// <summary>
        /// Set the Keywords attribute to meta
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param> 
        /// <param name="strKeywords">Keywords string</param>
        public static bool bSetKeywords(IMETA oMeta, string strKeywords)
        {
            // Writes the whole keywords string as a single value under the same paths bGetKeywords
            // reads.
            uint uiClass, uiAttribute;
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "ATTRIB:/Ixritra/Data/Keywords", true);
            if (uiClass == uint.MaxValue || uiAttribute == uint.MaxValue)
                return false;

            if (oMeta.sSetString(uiClass, uiAttribute, strKeywords) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Get Boundary
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="oPPLY">PPLY ref</param>
        public static bool bGetBoundary(IMETA oMeta, out IPPLY oPPLY)
        {
            // As in bGetCoordinateSystem, the object is created first so oPPLY is assigned on
            // every return.
            oPPLY = IPPLY.ipCreate();

            uint uiClass, uiAttribute;

            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/Boundary", true);
            if (uiClass == uint.MaxValue || uiAttribute == uint.MaxValue)
                return false;

            // A defined Boundary attribute with no stored value for this class returns false,
            // leaving oPPLY as created.
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;

            // Unlike bGetCoordinateSystem, there is no check on the loaded object after
            // sGetObject, so any zero status returns true.
            if (oMeta.sGetObject(uiClass, uiAttribute, oPPLY.pGetInternal()) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Set Boundary
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="oPPLY">IPPLY</param>
        public static bool bSetBoundary(IMETA oMeta, IPPLY oPPLY)
        {
            // Writes to the Boundary attribute under CLASS:/Ixritra/Data. bSetSurveyBoundary below
            // uses a separate SurveyBoundary attribute under the same class.
            uint uiClass, uiAttribute;

            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/Boundary", true);
            if (uiClass == uint.MaxValue || uiAttribute == uint.MaxValue)
                return false;

            // The object is stored through its internal handle. A nonzero status returns false,
            // and the object itself is not checked first.
            if (oMeta.sSetObject(uiClass, uiAttribute, oPPLY.pGetInternal()) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Set Survey Boundary
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="oPPLY">IPPLY</param>
        public static bool bSetSurveyBoundary(IMETA oMeta, IPPLY oPPLY)
        {
            // Differs from bSetBoundary only in the attribute path, so the two objects are stored
            // side by side under the same class and neither write affects the other's attribute.
            uint uiClass, uiAttribute;

            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data", true);
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/SurveyBoundary", true);
            if (uiClass == uint.MaxValue || uiAttribute == uint.MaxValue)
                return false;

            if (oMeta.sSetObject(uiClass, uiAttribute, oPPLY.pGetInternal()) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Get ITR
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="oITR">IITR ref</param>
        public static bool bGetITR(IMETA oMeta, out IITR oITR)
        {
            // oITR is created before any lookup, so it is assigned even when false is returned.
            oITR = IITR.ipCreate();

            uint uiClass, uiAttribute;

            // The colour transform sits under the Grid/Display class, not under
            // CLASS:/Ixritra/Data. The class and attribute paths must change together.
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data/Grid/Display", true);
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/Grid/Display/Colour transform", true);
            if (uiClass == uint.MaxValue || uiAttribute == uint.MaxValue)
                return false;

            // A stored value for this class and attribute pair is required before sGetObject
            // writes into the object behind oITR's internal handle.
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;

            // As in bGetBoundary, any zero status counts as success. The loaded contents are not
            // inspected.
            if (oMeta.sGetObject(uiClass, uiAttribute, oITR.pGetInternal()) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Get HXYZ Render Infomation
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="strFont">Render font string</param>
        /// <param name="fSize">Render size float</param>
        /// <param name="usSymbol">Render symbol ushort</param>
        /// <param name="bAlpha">Alpha channel ref</param>
        /// <param name="bRed">Red channel ref</param>
        /// <param name="bGreen">Green channel ref</param>
        /// <param name="bBlue">Blue channel ref</param>
        public static bool bGetHXYZRenderInformation(IMETA oMeta, out string strFont, out float fSize,
                                                     out ushort usSymbol, out byte bAlpha, out byte bRed,
                                                     out byte bGreen, out byte bBlue)
        {
            // A thin wrapper that fixes the HXYZ render class path. Reading, defaults and failure
            // handling all come from bGetPointRenderInformation, so a false return can still leave
            // some out values filled.
            return bGetPointRenderInformation(oMeta, "/Ixritra/Data/HXYZ/Render", out strFont, out fSize, out usSymbol, out bAlpha, out bRed, out bGreen, out bBlue);
        }

        /// <summary>
        /// Set HXYZ Render Infomation
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="strFont">Render font string</param>
        /// <param name="fSize">Render size float</param>
        /// <param name="usSymbol">Render symbol ushort</param>
        /// <param name="bAlpha">Alpha channel</param>
        /// <param name="bRed">Red channel</param>
        /// <param name="bGreen">Green channel</param>
        /// <param name="bBlue">Blue channel</param>
        public static bool bSetHXYZRenderInformation(IMETA oMeta, string strFont, float fSize,
                                                     ushort usSymbol, byte bAlpha, byte bRed,
                                                     byte bGreen, byte bBlue)
        {
            // HXYZ render settings are always written in the point layout: font, size, symbol and
            // four colour bytes. There is no line option here as there is for the Database render
            // class.
            return bSetPointRenderInformation(oMeta, "/Ixritra/Data/HXYZ/Render", strFont, fSize, usSymbol, bAlpha, bRed, bGreen, bBlue);
        }

        /// <summary>
        /// Get Database Render Infomation
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="bRenderAsLine">Render as lines or point attribute</param>
        /// <param name="strFont">Render font string</param>
        /// <param name="fSize">Render size float</param>
        /// <param name="usSymbol">Render symbol ushort</param>
        /// <param name="bAlpha">Alpha channel ref</param>
        /// <param name="bRed">Red channel ref</param>
        /// <param name="bGreen">Green channel ref</param>
        /// <param name="bBlue">Blue channel ref</param>
        public static bool bGetDatabaseRenderInformation(IMETA oMeta, out bool bRenderAsLine, out string strFont, out float fSize, out ushort usSymbol,
                                                         out byte bAlpha, out byte bRed, out byte bGreen, out byte bBlue)
        {
            // The defaults are assigned first. They are what the caller gets when the
            // RenderAsLines flag cannot be read: a line of size 2, opaque black (alpha 255, RGB
            // 0,0,0), no font and symbol 0.
            bRenderAsLine = true;
            strFont = string.Empty;
            fSize = 2;
            usSymbol = 0;
            bAlpha = 255;
            bRed = 0;
            bGreen = 0;
            bBlue = 0;

            uint uiClass, uiAttribute;
            // The class path is written out in full here. The helpers rebuild the same
            // CLASS:/Ixritra/Data/Database/Render from the bare path passed to them below.
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data/Database/Render", true);
            if (uiClass == uint.MaxValue)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/Database/Render/RenderAsLines", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            // Without a stored flag the method returns false before either helper runs, so all
            // outputs keep the defaults above.
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            // The flag is read by ref straight into bRenderAsLine, replacing the default true. It
            // then decides which layout the remaining values are read with.
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref bRenderAsLine) != 0)
                return false;

            // For example, with RenderAsLines true the line helper fills size and colours, while
            // strFont stays empty and usSymbol stays 0 from the defaults above. With false, the
            // point helper reassigns all seven values, starting from its own size default of 10
            // rather than 2.
            if (bRenderAsLine)
            {
                return bGetLineRenderInformation(oMeta, "/Ixritra/Data/Database/Render", out fSize, out bAlpha, out bRed, out bGreen, out bBlue);
            }
            else
            {
                // The helper's return value is passed straight through, so a false here can come
                // with partly filled point values.
                return bGetPointRenderInformation(oMeta, "/Ixritra/Data/Database/Render", out strFont, out fSize, out usSymbol, out bAlpha, out bRed, out bGreen, out bBlue);
            }
        }

        /// <summary>
        /// Set Database Render Infomation
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="bRenderAsLine">Render as lines or point attribute</param>
        /// <param name="strFont">Render font string</param>
        /// <param name="fSize">Render size float</param>
        /// <param name="usSymbol">Render symbol ushort</param>
        /// <param name="bAlpha">Alpha channel</param>
        /// <param name="bRed">Red channel</param>
        /// <param name="bGreen">Green channel</param>
        /// <param name="bBlue">Blue channel</param>
        public static bool bSetDatabaseRenderInformation(IMETA oMeta, bool bRenderAsLine, string strFont, float fSize, ushort usSymbol,
                                                         byte bAlpha, byte bRed, byte bGreen, byte bBlue)
        {
            // The flag is written before the layout-specific values. If a later write fails, the
            // stored flag may already name a layout whose values are incomplete.
            uint uiClass, uiAttribute;
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data/Database/Render", true);
            if (uiClass == uint.MaxValue)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/Database/Render/RenderAsLines", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            // The boolean overload of sSetAttribValue stores the flag that
            // bGetDatabaseRenderInformation later reads to choose a helper.
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, bRenderAsLine) != 0)
                return false;

            // Only the chosen layout is written, so any values stored earlier for the other layout
            // under this class are left as they were.
            if (bRenderAsLine)
            {
                // strFont and usSymbol are not used on this branch; the line helper stores only
                // size and colours.
                return bSetLineRenderInformation(oMeta, "/Ixritra/Data/Database/Render", fSize, bAlpha, bRed, bGreen, bBlue);
            }
            else
            {
                return bSetPointRenderInformation(oMeta, "/Ixritra/Data/Database/Render", strFont, fSize, usSymbol, bAlpha, bRed, bGreen, bBlue);
            }
        }

        /// <summary>
        /// Get Point Render Infomation
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="strClass">Meta class below CLASS:/Ixritra/DATA or CLASS:/Ixritra/DATA/Database</param>
        /// <param name="strFont">Render font string</param>
        /// <param name="fSize">Render size float</param>
        /// <param name="usSymbol">Render symbol ushort</param>
        /// <param name="bAlpha">Alpha channel ref</param>
        /// <param name="bRed">Red channel ref</param>
        /// <param name="bGreen">Green channel ref</param>
        /// <param name="bBlue">Blue channel ref</param>
        public static bool bGetPointRenderInformation(IMETA oMeta, string strClass, out string strFont, out float fSize, out ushort usSymbol,
                                                      out byte bAlpha, out byte bRed, out byte bGreen, out byte bBlue)
        {
            uint uiClass, uiAttribute;
            // The font buffer is sized to Constant.MAX_PATH, unlike the fixed 1024 and 4096
            // capacities used for the text attributes.
            UTF8RefString rsFont = new UTF8RefString(string.Empty, Constant.MAX_PATH);

            // The point defaults apply to any value not yet read when a step fails: empty font,
            // size 10, symbol 0, opaque black.
            strFont = string.Empty;
            fSize = 10;
            usSymbol = 0;
            bAlpha = 255;
            bRed = 0;
            bGreen = 0;
            bBlue = 0;

            // strClass is expected to start with "/". It is used bare for attribute paths and with
            // a "CLASS:" prefix for the group, e.g. "/Ixritra/Data/HXYZ/Render" gives
            // "CLASS:/Ixritra/Data/HXYZ/Render" and "/Ixritra/Data/HXYZ/Render/Font".
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:" + strClass, true);
            if (uiClass == uint.MaxValue)
                return false;

            // Values are read in a fixed order: Font, Size, Symbol, then alpha, red, green, blue.
            // The first failure returns false and keeps what was read before it. For example, if
            // Symbol has no stored value, strFont and fSize hold stored values while usSymbol and
            // the colours keep their defaults.
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/Font", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribString(uiClass, uiAttribute, ref rsFont, rsFont.Capacity) != 0)
                return false;

            // The font is converted right after its read, so strFont is already filled if a later
            // attribute fails.
            strFont = rsFont.ToString();

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/Size", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            // fSize is a float, so its value comes through the float overload of sGetAttribValue.
            // The symbol and colour reads below use the ushort and byte overloads, and those types
            // set the range each value can hold.
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref fSize) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/Symbol", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref usSymbol) != 0)
                return false;

            // The colour is kept as four separate byte attributes (ColorAlpha, ColorRed,
            // ColorGreen, ColorBlue), each limited to 0 to 255 by the byte type.
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorAlpha", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref bAlpha) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorRed", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref bRed) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorGreen", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref bGreen) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorBlue", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            // Blue is the last read. Reaching the return below means all seven outputs hold stored
            // values rather than defaults.
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref bBlue) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Set Point Render Infomation
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="strClass">Meta class below CLASS:/Ixritra/DATA or CLASS:/Ixritra/DATA/Database</param>
        /// <param name="strFont">Render font string</param>
        /// <param name="fSize">Render size float</param>
        /// <param name="usSymbol">Render symbol ushort</param>
        /// <param name="bAlpha">Alpha channel</param>
        /// <param name="bRed">Red channel</param>
        /// <param name="bGreen">Green channel</param>
        /// <param name="bBlue">Blue channel</param>
        public static bool bSetPointRenderInformation(IMETA oMeta, string strClass, string strFont, float fSize, ushort usSymbol,
                                                      byte bAlpha, byte bRed, byte bGreen, byte bBlue)
        {
            // Writes the seven values under the class built from strClass, in the same order the
            // getter reads them. There is no presence check and no rollback, so a failure partway
            // leaves the earlier values written.
            uint uiClass, uiAttribute;
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:" + strClass, true);
            if (uiClass == uint.MaxValue)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/Font", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            // Font goes through sSetString, while the values below go through sSetAttribValue
            // using their C# types: float for size, ushort for symbol, byte for each colour.
            if (oMeta.sSetString(uiClass, uiAttribute, strFont) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/Size", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, fSize) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/Symbol", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            // The symbol is stored as a ushort, matching the ushort ref the getter reads it into.
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, usSymbol) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorAlpha", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, bAlpha) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorRed", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, bRed) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorGreen", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, bGreen) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorBlue", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, bBlue) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Get line Render Infomation
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="strClass">Meta class below CLASS:/Ixritra/DATA or CLASS:/Ixritra/DATA/Database</param>
        /// <param name="fSize">Render size float</param>
        /// <param name="bAlpha">Alpha channel ref</param>
        /// <param name="bRed">Red channel ref</param>
        /// <param name="bGreen">Green channel ref</param>
        /// <param name="bBlue">Blue channel ref</param>
        public static bool bGetLineRenderInformation(IMETA oMeta, string strClass, out float fSize, out byte bAlpha, out byte bRed, out byte bGreen, out byte bBlue)
        {
            uint uiClass, uiAttribute;

            // The line defaults are size 2 and opaque black. Lines carry no font or symbol, so
            // this method has no outputs for them.
            fSize = 2;
            bAlpha = 255;
            bRed = 0;
            bGreen = 0;
            bBlue = 0;

            // The class is built as CLASS: plus strClass, as in the point helper, and Size and the
            // four colour attributes are resolved under the same strClass prefix.
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:" + strClass, true);
            if (uiClass == uint.MaxValue)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/Size", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            // Size is read first, so a missing Size returns false with every output still at its
            // default.
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref fSize) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorAlpha", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref bAlpha) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorRed", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref bRed) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorGreen", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref bGreen) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorBlue", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.hFindData(uiClass, uiAttribute) == uint.MaxValue)
                return false;
            // Blue is read last. True is returned only when size and all four colour bytes came
            // from stored values.
            if (oMeta.sGetAttribValue(uiClass, uiAttribute, ref bBlue) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Set line Render Infomation
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="strClass">Meta class below CLASS:/Ixritra/DATA or CLASS:/Ixritra/DATA/Database</param>
        /// <param name="fSize">Render size float</param>
        /// <param name="bAlpha">Alpha channel</param>
        /// <param name="bRed">Red channel</param>
        /// <param name="bGreen">Green channel</param>
        /// <param name="bBlue">Blue channel</param>
        public static bool bSetLineRenderInformation(IMETA oMeta, string strClass, float fSize, byte bAlpha, byte bRed, byte bGreen, byte bBlue)
        {
            // Writes Size and the four colours in the getter's order. Any Font or Symbol values
            // already stored under strClass are not touched.
            uint uiClass, uiAttribute;
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:" + strClass, true);
            if (uiClass == uint.MaxValue)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/Size", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            // The size is written as given; no range is enforced here for line sizes or colour
            // bytes.
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, fSize) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorAlpha", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, bAlpha) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorRed", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, bRed) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorGreen", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, bGreen) != 0)
                return false;

            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, strClass + "/ColorBlue", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            if (oMeta.sSetAttribValue(uiClass, uiAttribute, bBlue) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Set Document extension
        /// </summary>
        /// <param name="oMeta">Source Structured Storage meta object</param>
        /// <param name="extension">Extension string</param>
        public static bool bSetExtension(IMETA oMeta, string extension)
        {
            uint uiClass, uiAttribute;
            // Document extension uses its own class, CLASS:/Ixritra/Data/Document, rather than the
            // shared Data class.
            uiClass = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_GROUP, "CLASS:/Ixritra/Data/Document", true);
            if (uiClass == uint.MaxValue)
                return false;

            // Same pattern as the other setters: the class is tested before the attribute is
            // resolved, and sSetString is the only write.
            uiAttribute = oMeta.hResolveUMN(oMeta.hClassBase(), META_OBJECT_TYPE.OT_ATTRIBUTE, "/Ixritra/Data/Document/Extension", true);
            if (uiAttribute == uint.MaxValue)
                return false;
            // The extension string is written as given; it is not checked for a leading dot or for
            // emptiness.
            if (oMeta.sSetString(uiClass, uiAttribute, extension) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Create the specified attribute. If the attribute already exists with a
        /// different data type, then it is deleted and recreated with the specified type
        /// </summary>
        /// <param name="ipMeta">IMETA object</param>
        /// <param name="strName">Attribute Name</param>
        /// <param name="uiClassToken">Class token</param>
        /// <param name="uiType">Attribute Data Type</param>
        /// <returns>Attribute token</returns>
        public static uint uiCreateAttribute(IMETA ipMeta, string strName, uint uiClassToken, uint uiType)
        {
            // Looks the attribute up by name within uiClassToken first. uint.MaxValue means no
            // attribute of that name exists there, so no delete is needed.
            uint uiToken = ipMeta.hFindAttribute(strName, uiClassToken);
            if (uiToken != uint.MaxValue)
            {
                // The existing attribute is deleted only when its stored type differs from uiType.
                // The return value of sDeleteAttribute is not used.
                if (ipMeta.hQueryAttributeType(uiToken) != uiType)
                {
                    ipMeta.sDeleteAttribute(uiToken);
                }
            }

            // hCreateAttribute is called on every path, even when an attribute of the same type
            // already exists. The token found above is dropped, and the caller gets whatever
            // hCreateAttribute returns. For example, an existing attribute asked for with its own
            // type is kept and hCreateAttribute still runs; asked for with another type, it is
            // deleted first.
            uiToken = ipMeta.hCreateAttribute(strName, uiClassToken, uiType);
            return uiToken;
        }
    }
}
