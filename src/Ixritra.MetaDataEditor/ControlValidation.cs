using GeoEngine.UTF8.Interop;
using System;
using System.DirectoryServices;
using System.Windows.Forms;
using Ixritra.PELNELIA.Client.Library;

namespace Ixritra.MetaDataEditor
{
    /// <summary>
    /// Static checks that tie Windows Forms controls to an ErrorProvider. Each check clears the
    /// control's error first and sets one message on failure, so the provider shows only the
    /// outcome of the latest check.
    /// </summary>
    internal class ControlValidation
    {
        /// <summary>
        /// Validates the specified value for the appropriate type.
        /// </summary>
        /// <param name="oProvider">Error provider pointer.</param>
        /// <param name="oComboBox">The control to check.</param>
        /// <param name="bRequired">True if a value is required, false otherwise.</param>
        /// <param name="eType">The type to check against.</param>
        /// <returns>true if the value could be converted to value of type type, 
        /// false otherwise</returns>
        public static bool bValidate(ErrorProvider oProvider, ComboBox oComboBox, bool bRequired, DBType eType)
        {
            // Clear any earlier message first, so a value that is now valid no longer shows a
            // stale error.
            oProvider.SetError(oComboBox, String.Empty);

            // Only an editable combo can hold typed text that needs parsing. Other styles are
            // checked only for a selection.
            if (oComboBox.DropDownStyle == ComboBoxStyle.DropDown)
            {
                //if text, validate text
                if (oComboBox.Text != String.Empty)
                {
                    // Typed text is parsed as the target type. For example, "12.5" fails for Int
                    // but passes for Decimal.
                    if (!bValidate(oComboBox.Text.ToString(), eType))
                    {
                        oProvider.SetError(oComboBox, string.Format("Invalid {0} value", eType.ToString()));
                        return false;
                    }
                }
                else if (bRequired)
                {
                    //text is empty, but required, so no valid
                    oProvider.SetError(oComboBox, "Missing required value");
                    return false;
                }
            }
            else
            {
                // A negative SelectedIndex means nothing is selected. It counts as an error only
                // when a value is required.
                if (oComboBox.SelectedIndex < 0)
                {
                    if (bRequired)
                    {
                        oProvider.SetError(oComboBox, "Missing required value");
                        return false;
                    }
                }
                //NB: Assumes that the items in the comboboxes are valid, not checking
            }
            // An optional control left empty counts as valid.
            return true;
        }

        /// <summary>
        /// Validates the specified value for the appropriate type.
        /// </summary>
        /// <param name="oProvider">Error provider pointer.</param>
        /// <param name="oCheckBox">The control to check.</param>
        /// <param name="bRequired">True if a value is required, false otherwise.</param>
        /// <param name="eType">The type to check against.</param>
        /// <returns>true if the value could be converted to value of type type, 
        /// false otherwise</returns>
        public static bool bValidate(ErrorProvider oProvider, CheckBox oCheckBox, bool bRequired, DBType eType)
        {
            //Nothing for now
            return true;
        }

        /// <summary>
        /// Validates the specified value for the appropriate type.
        /// </summary>
        /// <param name="oProvider">Error provider pointer.</param>
        /// <param name="oTextBox">The control to check.</param>
        /// <param name="eType">The type to check against.</param>
        /// <param name="bRequired">True if a value is required, false otherwise.</param>
        /// <returns>true if the value could be converted to value of type type, 
        /// false otherwise</returns>
        public static bool bValidate(ErrorProvider oProvider, TextBox oTextBox, bool bRequired, DBType eType)
        {
            // Clear the previous message so that only the result of this check is shown.
            oProvider.SetError(oTextBox, String.Empty);

            //if text, validate text
            if (oTextBox.Text != String.Empty)
            {
                // Only non-empty text is parsed. Empty text is an error only when bRequired is
                // set.
                if (!bValidate(oTextBox.Text.ToString(), eType))
                {
                    oProvider.SetError(oTextBox, string.Format("Invalid {0} value", eType.ToString()));
                    return false;
                }
            }
            else if (bRequired)
            {
                //text is empty, but required, so no valid
                oProvider.SetError(oTextBox, "Missing required value");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates the specified value for the appropriate type.
        /// </summary>
        /// <param name="oProvider">Error provider pointer.</param>
        /// <param name="oLabel">The control to check.</param>
        /// <param name="bRequired">True if a value is required, false otherwise.</param>
        /// <param name="eType">The type to check against.</param>
        /// <returns>true if the value could be converted to value of type type, 
        /// false otherwise</returns>
        public static bool bValidate(ErrorProvider oProvider, Label oLabel, bool bRequired, DBType eType)
        {
            oProvider.SetError(oLabel, String.Empty);

            // The text of a label is checked like the text of a text box. That text is set by
            // code, not typed by the user.
            if (oLabel.Text != String.Empty)
            {
                if (!bValidate(oLabel.Text.ToString(), eType))
                {
                    oProvider.SetError(oLabel, string.Format("Invalid {0} value", eType.ToString()));
                    return false;
                }
            }
            else if (bRequired)
            {
                //text is empty, but required, so no valid
                oProvider.SetError(oLabel, "Missing required value");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the specified value for the appropriate type.
        /// </summary>
        /// <param name="oProvider">Error provider pointer.</param>
        /// <param name="oDateTimePicker">The control to check.</param>
        /// <param name="bRequired">True if a value is required, false otherwise.</param>
        /// <param name="eType">The type to check against.</param>
        /// <returns>true if the value could be converted to value of type type, 
        /// false otherwise</returns>
        public static bool bValidate(ErrorProvider oProvider, DateTimePicker oDateTimePicker, bool bRequired, DBType eType)
        {
            oProvider.SetError(oDateTimePicker, String.Empty);

            // An unchecked picker counts as empty, even though Value always holds a date.
            if (oDateTimePicker.Checked)
            {
                // The date is turned back into a string and parsed again, so the string and
                // DateTime types decide the result. This uses the current culture both ways.
                if (!bValidate(oDateTimePicker.Value.ToString(), eType))
                {
                    oProvider.SetError(oDateTimePicker, string.Format("Invalid {0} value", eType.ToString()));
                    return false;
                }    
            }
            else if (bRequired)
            {
                //text is empty, but required, so no valid
                oProvider.SetError(oDateTimePicker, "Missing required value");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the specified values for the appropriate type.
        /// </summary>
        /// <param name="oProvider">Error provider pointer.</param>
        /// <param name="oDatum">The datum control to check.</param>
        /// <param name="oMethod">The method control to check.</param>
        /// <param name="oUnit">The unit control to check.</param>
        /// <param name="oLocalDatum">The local datum control to check.</param>
        /// <param name="oMinX">The Minx control to check.</param>
        /// <param name="oMinY">The Miny control to check.</param>
        /// <param name="oMaxX">The Maxx control to check.</param>
        /// <param name="oMaxY">The Maxy control to check.</param>
        /// <returns>true if the value could be converted to value of type type, 
        /// false otherwise</returns>
        public static bool bValidate(ErrorProvider oProvider, 
                                Control oDatum,
                                Control oMethod,
                                Control oUnit,
                                Control oLocalDatum,
                                Control oMinX,
                                Control oMinY,
                                Control oMaxX,
                                Control oMaxY)
        {
            // All eight errors are cleared at the start, because each later step sets errors only
            // on the controls it finds fault with.
            oProvider.SetError(oDatum, String.Empty);
            oProvider.SetError(oMethod, String.Empty);
            oProvider.SetError(oUnit, String.Empty);
            oProvider.SetError(oLocalDatum, String.Empty);
            oProvider.SetError(oMinX, String.Empty);
            oProvider.SetError(oMinY, String.Empty);
            oProvider.SetError(oMaxX, String.Empty);
            oProvider.SetError(oMaxY, String.Empty);

            // double.MinValue marks a bound that was never parsed. The later reprojection step
            // runs only when all four bounds are different from it.
            double dMinX = double.MinValue;
            double dMinY = double.MinValue;
            double dMaxX = double.MinValue;
            double dMaxY = double.MinValue;

            Ixritra.Engine.Core.SWIG.IIPJ ipSourceIPJ = null;
            Ixritra.Engine.Core.SWIG.IIPJ ipWGS84IPJ = null;
            Ixritra.Engine.Core.SWIG.IPJ_ ipReproject = null;

            // If every field is empty, there is nothing to save, so the result is valid and the
            // coordinate engine is never started.
            bool bIsValid = true;
            //see if all parts null (valid, but nothing to save)
            if (oDatum.Text.Length == 0 && oMethod.Text.Length == 0 &&
                oUnit.Text.Length == 0 && oLocalDatum.Text.Length == 0 &&
                oMinX.Text.Length == 0 && oMinY.Text.Length == 0 &&
                oMaxX.Text.Length == 0 && oMaxY.Text.Length == 0)
            {
                return true;
            }

            //see if bounds are valid
            if (oMinX.Text.Length != 0 && oMinY.Text.Length != 0 &&
                oMaxX.Text.Length != 0 && oMaxY.Text.Length != 0)
            {
                // All four values are parsed before returning, so every bad field shows its own
                // error at the same time.
                if (!double.TryParse(oMinX.Text, out dMinX))
                {
                    bIsValid = false;
                    oProvider.SetError(oMinX, "Invalid value");
                }
                if (!double.TryParse(oMinY.Text, out dMinY))
                {
                    bIsValid = false;
                    oProvider.SetError(oMinY, "Invalid value");
                }
                if (!double.TryParse(oMaxX.Text, out dMaxX))
                {
                    bIsValid = false;
                    oProvider.SetError(oMaxX, "Invalid value");
                }
                if (!double.TryParse(oMaxY.Text, out dMaxY))
                {
                    bIsValid = false;
                    oProvider.SetError(oMaxY, "Invalid value");
                }
                if (!bIsValid)
                {
                    //already blanked out above, so no need to blank bad values
                    return false;
                }
                // A box with min greater than max is rejected. Min equal to max is allowed, giving
                // a box of zero width or height.
                if (dMinX > dMaxX)
                {
                    oProvider.SetError(oMinX, "Invalid value");
                    oProvider.SetError(oMaxX, "Invalid value");
                    bIsValid = false;
                }
                if (dMinY > dMaxY)
                {
                    oProvider.SetError(oMinY, "Invalid value");
                    oProvider.SetError(oMaxY, "Invalid value");
                    bIsValid = false;
                }
                if (!bIsValid)
                {
                    //already blanked out above, so no need to blank bad values
                    return false;
                }
            }

            // The engine objects are freed in finally on every exit, including the early returns
            // inside this try.
            try
            {
                //create ipj for source and WGS 84
                ipSourceIPJ = Ixritra.Engine.Core.SWIG.IIPJ.ipCreate();
                ipWGS84IPJ = Ixritra.Engine.Core.SWIG.IIPJ.ipCreate();

                // If either object fails to be created, the error is shown on the datum control,
                // which stands for the whole coordinate system.
                if (ipSourceIPJ == null || ipWGS84IPJ == null)
                {
                    oProvider.SetError(oDatum, "Failed to create coordinate system");
                    return false;
                }
                ipWGS84IPJ.MakeWGS84();

                // A nonzero status means the datum, method, unit and local datum do not make a
                // known system. The unit's description is first mapped to its abbreviation.
                if (ipSourceIPJ.sSetGXF(String.Empty,
                                        oDatum.Text,
                                        oMethod.Text,
                                        FindUnitAbbrievation(oDatum.Text, oUnit.Text),
                                        oLocalDatum.Text) != 0)
                {
                    oProvider.SetError(oDatum, "Unknown coordinate system");
                    oProvider.SetError(oMethod, "Unknown coordinate system");
                    oProvider.SetError(oUnit, "Unknown coordinate system");
                    oProvider.SetError(oLocalDatum, "Unknown coordinate system");
                    return false;
                }
                // Setting the parameters can succeed and still leave no usable system, so the
                // resulting type is checked separately.
                if (ipSourceIPJ.eSourceType() == Ixritra.Engine.Core.SWIG.IPJ_TYPE.IPJ_TYPE_NONE)
                {
                    oProvider.SetError(oDatum, "Unknown coordinate system");
                    oProvider.SetError(oMethod, "Unknown coordinate system");
                    oProvider.SetError(oUnit, "Unknown coordinate system");
                    oProvider.SetError(oLocalDatum, "Unknown coordinate system");
                    return false;
                }
                // Reprojection only tests that the box can be moved into WGS 84. The reprojected
                // values are discarded when the method returns.
                if (dMinX != double.MinValue &&
                    dMinY != double.MinValue &&
                    dMaxX != double.MinValue &&
                    dMaxY != double.MinValue)
                {
                    ipReproject = Ixritra.Engine.Core.SWIG.IPJ_.ipCreate(ipSourceIPJ, ipWGS84IPJ);
                    if (ipReproject == null)
                    {
                        oProvider.SetError(oDatum, "Failed to create coordinate system reprojection");
                        return false;
                    }
                    if (ipReproject.sProjBoundingRect(ref dMinX, ref dMinY, ref dMaxX, ref dMaxY) != 0)
                    {
                        oProvider.SetError(oMinX, "Failed to reproject coordinates into WGS 84");
                        oProvider.SetError(oMinY, "Failed to reproject coordinates into WGS 84");
                        oProvider.SetError(oMaxX, "Failed to reproject coordinates into WGS 84");
                        oProvider.SetError(oMaxY, "Failed to reproject coordinates into WGS 84");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any engine exception becomes an error on the datum. The return value is then
                // false, and the finally block still runs.
                oProvider.SetError(oDatum, "Unknown exception: " + ex.Message);
                bIsValid = false;
            }
            finally
            {
                if (ipReproject != null)
                {
                    ipReproject.Destroy();
                }
                if (ipSourceIPJ != null)
                {
                    ipSourceIPJ.Destroy();
                }
                if (ipWGS84IPJ != null)
                {
                    ipWGS84IPJ.Destroy();
                }
            }
            return bIsValid;
        }

        /// <summary>
        /// Validates the specified values for the appropriate type.
        /// </summary>
        /// <param name="oProvider">Error provider pointer.</param>
        /// <param name="oDataGridView">The datagrid control to check.</param>
        /// <param name="bRequired">True if a value is required, false otherwise.</param>
        /// <param name="eType">The type to check against.</param>
        public static bool bValidate(ErrorProvider oProvider,
                                DataGridView oDataGridView,
                                bool bRequired,
                                DBType eType)
        {
            // Nothing is flagged here unless the grid is required.
            oProvider.SetError(oDataGridView, String.Empty);

            if (bRequired)
            {
                int iColumn = -1;
                // This stops at the first checkbox column. Other checkbox columns are ignored.
                for (int i = 0; iColumn < 0 && i < oDataGridView.Columns.Count; i++)
                {
                    if (oDataGridView.Columns[i] is DataGridViewCheckBoxColumn)
                    {
                        iColumn = i;
                    }
                }
                //assumes that only checkbox columns require data validation
                if (iColumn >= 0)
                {
                    bool bFound = false;
                    foreach (DataGridViewRow oRow in oDataGridView.Rows)
                    {
                        // The ValueType is checked first, so only bool cells are considered. A null
                        // Value in a bool cell counts as unchecked.
                        if (oRow.Cells[iColumn].ValueType.Equals(typeof(bool))
                            && true.Equals(oRow.Cells[iColumn].Value))
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        oProvider.SetError(oDataGridView, "At least one item to be checked");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Validates the specified values for the appropriate type.
        /// </summary>
        /// <param name="oProvider">Error provider pointer.</param>
        /// <param name="ipIPJ">The datum control to check.</param>
        /// <param name="oMinX">The Minx control to check.</param>
        /// <param name="oMinY">The Miny control to check.</param>
        /// <param name="oMaxX">The Maxx control to check.</param>
        /// <param name="oMaxY">The Maxy control to check.</param>
        /// <returns>true if the value could be converted to value of type type, 
        /// false otherwise</returns>
        public static bool bValidate(ErrorProvider oProvider,
                                Ixritra.Engine.Core.SWIG.IIPJ ipIPJ,
                                Control oMinX,
                                Control oMinY,
                                Control oMaxX,
                                Control oMaxY)
        {
            // Only the bound controls get errors here. ipIPJ has no control of its own.
            oProvider.SetError(oMinX, String.Empty);
            oProvider.SetError(oMinY, String.Empty);
            oProvider.SetError(oMaxX, String.Empty);
            oProvider.SetError(oMaxY, String.Empty);

            double dMinX = double.MinValue;
            double dMinY = double.MinValue;
            double dMaxX = double.MinValue;
            double dMaxY = double.MinValue;

            Ixritra.Engine.Core.SWIG.IIPJ ipWGS84IPJ = null;
            Ixritra.Engine.Core.SWIG.IPJ_ ipReproject = null;

            bool bIsValid = true;
            //see if all parts null (valid, but nothing to save)
            if (ipIPJ == null &&
                (string.IsNullOrEmpty(oMinX.Text))   &&
                (string.IsNullOrEmpty(oMinY.Text))   &&
                    (string.IsNullOrEmpty(oMaxX.Text))   &&
                    (string.IsNullOrEmpty(oMaxY.Text)))
            {
                return true;
            }

            //flag any that are empty
            if (string.IsNullOrEmpty(oMinX.Text))
            {
                bIsValid = false;
                oProvider.SetError(oMinX, "Missing value");
            }
            if (string.IsNullOrEmpty(oMaxX.Text))
            {
                bIsValid = false;
                oProvider.SetError(oMaxX, "Missing value");
            }
            if (string.IsNullOrEmpty(oMinY.Text))
            {
                bIsValid = false;
                oProvider.SetError(oMinY, "Missing value");
            }
            if (string.IsNullOrEmpty(oMaxY.Text))
            {
                bIsValid = false;
                oProvider.SetError(oMaxY, "Missing value");
            }
            
            //if none are empty, do the extra validation 
            //(ifs above already set which missing)
            if (bIsValid)
            {
                if (!double.TryParse(oMinX.Text, out dMinX))
                {
                    bIsValid = false;
                    oProvider.SetError(oMinX, "Invalid value");
                }
                if (!double.TryParse(oMinY.Text, out dMinY))
                {
                    bIsValid = false;
                    oProvider.SetError(oMinY, "Invalid value");
                }
                if (!double.TryParse(oMaxX.Text, out dMaxX))
                {
                    bIsValid = false;
                    oProvider.SetError(oMaxX, "Invalid value");
                }
                if (!double.TryParse(oMaxY.Text, out dMaxY))
                {
                    bIsValid = false;
                    oProvider.SetError(oMaxY, "Invalid value");
                }
                if (!bIsValid)
                {
                    //already blanked out above, so no need to blank bad values
                    return false;
                }
                if (dMinX > dMaxX)
                {
                    oProvider.SetError(oMinX, "Invalid value");
                    oProvider.SetError(oMaxX, "Invalid value");
                    bIsValid = false;
                }
                if (dMinY > dMaxY)
                {
                    oProvider.SetError(oMinY, "Invalid value");
                    oProvider.SetError(oMaxY, "Invalid value");
                    bIsValid = false;
                }
                if (!bIsValid)
                {
                    //already blanked out above, so no need to blank bad values
                    return false;
                }
            }

            try
            {
                //create ipj for WGS 84
                ipWGS84IPJ = Ixritra.Engine.Core.SWIG.IIPJ.ipCreate();

                // This returns false without setting any provider error, so the user gets no
                // message for this failure.
                if (ipWGS84IPJ == null)
                {
                    return false;
                }
                ipWGS84IPJ.MakeWGS84();

                if (dMinX != double.MinValue &&
                    dMinY != double.MinValue &&
                    dMaxX != double.MinValue &&
                    dMaxY != double.MinValue)
                {
                    // ipIPJ belongs to the caller. It is used here but never destroyed by this
                    // method.
                    ipReproject = Ixritra.Engine.Core.SWIG.IPJ_.ipCreate(ipIPJ, ipWGS84IPJ);
                    if (ipReproject == null)
                    {
                        oProvider.SetError(oMinX, "Failed to create coordinate system reprojection");
                        return false;
                    }
                    if (ipReproject.sProjBoundingRect(ref dMinX, ref dMinY, ref dMaxX, ref dMaxY) != 0)
                    {
                        oProvider.SetError(oMinX, "Failed to reproject coordinates into WGS 84");
                        oProvider.SetError(oMinY, "Failed to reproject coordinates into WGS 84");
                        oProvider.SetError(oMaxX, "Failed to reproject coordinates into WGS 84");
                        oProvider.SetError(oMaxY, "Failed to reproject coordinates into WGS 84");
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                oProvider.SetError(oMinX, "Unknown exception: " + ex.Message);
                bIsValid = false;
            }
            finally
            {
                if (ipReproject != null)
                {
                    ipReproject.Destroy();
                }
                if (ipWGS84IPJ != null)
                {
                    ipWGS84IPJ.Destroy();
                }
            }
            return bIsValid;
        }

        /// <summary>
        /// Determine if the string can be converted into the specified type.
        /// </summary>
        /// <param name="str">The string to check if convertable.</param>
        /// <param name="eType">The type to check against.</param>
        /// <returns>true if the string could be converted to value of type type, 
        /// false otherwise</returns>
        public static bool bValidate(string str, DBType eType)
        {
            // Any DBType that no case handles, such as Unknown, falls through and returns false.
            bool bRetVal = false;

            switch (eType)
            {
                case DBType.BigInt:
                    long lBigInt;
                    bRetVal = Int64.TryParse(str, out lBigInt);
                    break;
                case DBType.Bit:
                    bool bBit;
                    bRetVal = Boolean.TryParse(str, out bBit);
                    break;
                // The single-character types accept any string and do not check its length.
                case DBType.Char:
                    bRetVal = true;//any single character is valid
                    break;
                case DBType.DateTime:
                    DateTime dtDateTime;
                    bRetVal = DateTime.TryParse(str, out dtDateTime);
                    break;
                case DBType.Decimal:
                    decimal fDecimal;
                    bRetVal = decimal.TryParse(str, out fDecimal);
                    break;
                case DBType.Float:
                    float fFloat;
                    bRetVal = float.TryParse(str, out fFloat);
                    break;
                case DBType.Int:
                    System.Int32 lInt;
                    bRetVal = Int32.TryParse(str, out lInt);
                    break;
                // Money types are parsed as float, so the value is checked only for its format and
                // not for its precision.
                case DBType.Money:
                    float fMoney;
                    bRetVal = float.TryParse(str, out fMoney);
                    break;
                case DBType.NChar:
                    bRetVal = true;//any single character is valid
                    break;
                case DBType.NText:
                    bRetVal = true;//any text is valid
                    break;
                case DBType.Numeric:
                    decimal fNumeric;
                    bRetVal = decimal.TryParse(str, out fNumeric);
                    break;
                case DBType.NVarChar:
                    bRetVal = true;//any text is valid
                    break;
                case DBType.Real:
                    double dReal;
                    bRetVal = Double.TryParse(str, out dReal);
                    break;
                case DBType.SmallDateTime:
                    DateTime dtSmallDateTime;
                    bRetVal = DateTime.TryParse(str, out dtSmallDateTime);
                    break;
                case DBType.SmallInt:
                    short iSmallInt;
                    bRetVal = short.TryParse(str, out iSmallInt);
                    break;
                case DBType.SmallMoney:
                    float fSmallMoney;
                    bRetVal = float.TryParse(str, out fSmallMoney);
                    break;
                case DBType.Text:
                    bRetVal = true;//any text is valid
                    break;
                // TimeStamp is checked as an unsigned 64-bit number, so a negative value fails.
                case DBType.TimeStamp:
                    UInt64 lTimeStamp;
                    bRetVal = UInt64.TryParse(str, out lTimeStamp);
                    break;
                case DBType.TinyInt:
                    byte bTinyInt;
                    bRetVal = byte.TryParse(str, out bTinyInt);
                    break;
                case DBType.VarChar:
                    bRetVal = true;//any text is valid
                    break;
            }
            return bRetVal;
        }

        /// <summary>
        /// Searches the list for the unit abbrievation.
        /// </summary>
        /// <param name="strDatum">The datum.</param>
        /// <param name="strUnitDescription">The unit description.</param>
        /// <returns>The unit abbrievation or the unit description if not found.</returns>
        public static string FindUnitAbbrievation(string strDatum, string strUnitDescription)
        {
            // The unit description is mapped in two steps. First the description's value is looked
            // up in the description list. Then the entry in the datum's unit list with the same
            // value gives the name that is returned.
            Ixritra.Engine.Core.SWIG.ILST ilstDatumParameters = null;
            Ixritra.Engine.Core.SWIG.ILST ilstUnitAbbrevDescriptions = null;

            int iCount;
            string strTemp = String.Empty;

            try
            {
                // 4096 is passed to ipCreate and also used as the capacity of the string buffers
                // below.
                ilstDatumParameters = Ixritra.Engine.Core.SWIG.ILST.ipCreate(4096);
                ilstUnitAbbrevDescriptions = Ixritra.Engine.Core.SWIG.ILST.ipCreate(4096);

                Ixritra.Engine.Core.SWIG.IIPJ.sGetLST(Context.AP, Ixritra.Engine.Core.SWIG.IPJ_PARM_LST.IPJ_PARM_LST_UNITS, strDatum, ilstDatumParameters);
                Ixritra.Engine.Core.SWIG.IIPJ.sGetLST(Context.AP, Ixritra.Engine.Core.SWIG.IPJ_PARM_LST.IPJ_PARM_LST_UNITSDESCRIPTION, strDatum, ilstUnitAbbrevDescriptions);

                iCount = ilstUnitAbbrevDescriptions.lCount();
                for (int i = 0; i < iCount; i++)
                {
                    UTF8RefString strName = new UTF8RefString(String.Empty, 4096);
                    UTF8RefString strValue = new UTF8RefString(String.Empty, 4096);
                    ilstUnitAbbrevDescriptions.sGetName(i, ref strName, strName.Capacity);
                    ilstUnitAbbrevDescriptions.sGetValue(i, ref strValue, strValue.Capacity);
                    // The description is matched without regard to case. The first match wins.
                    if (String.Compare(strName.ToString(), strUnitDescription, true) == 0)
                    {
                        strTemp = strValue.ToString();
                        break;
                    }
                }
                // If no description matched, the second lookup is skipped and the input is
                // returned unchanged.
                if (!String.IsNullOrEmpty(strTemp))
                {
                    iCount = ilstDatumParameters.lCount();

                    for (int i = 0; i < iCount; i++)
                    {
                        UTF8RefString strName = new UTF8RefString(String.Empty, 4096);
                        UTF8RefString strValue = new UTF8RefString(String.Empty, 4096);
                        ilstDatumParameters.sGetName(i, ref strName, strName.Capacity);
                        ilstDatumParameters.sGetValue(i, ref strValue, strValue.Capacity);
                        if (String.Compare(strTemp, strValue.ToString(), true) == 0)
                        {
                            return strName.ToString();
                        }
                    }
                }
            }
            finally
            {
                if (ilstDatumParameters != null)
                {
                    ilstDatumParameters.Destroy();
                }
                if (ilstUnitAbbrevDescriptions != null)
                {
                    ilstUnitAbbrevDescriptions.Destroy();
                }
            }
            // If nothing matched, the caller's description is passed on as it is.
            return strUnitDescription;
        }

        /// <summary>
        /// The column types that can be validated. Unknown is 0 and is never accepted by the string
        /// check.
        /// </summary>
        public enum DBType
        {
            Unknown = 0, 
            BigInt,
            Bit,
            Char,    
            DateTime,
            Decimal,
            Float,
            Int, 
            Money,    
	        NChar, 
	        NText,
	        Numeric,
	        NVarChar, 
	        Real, 
	        SmallDateTime, 
	        SmallInt, 
	        SmallMoney, 
	        Text, 
	        TimeStamp, 
	        TinyInt, 
	        VarChar 
        };
    }
}
