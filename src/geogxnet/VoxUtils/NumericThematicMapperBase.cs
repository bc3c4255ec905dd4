/*
 * Holds the shared state and steps for both voxel conversions: the paths and field index given at
 * construction, the CSV table loaded by Convert, the pattern table and the voxel handles.
 * Subclasses call base.Convert before using dataMapper. LoadThematicVoxel opens the thematic voxel
 * and copies its pattern table into tpat. Static helpers list the reserved thematic column names
 * and fill a combo box with the remaining CSV fields.
 */
using Ixritra.Desktop.GXNet;
using GeoEngine.Core.GXNet;
using System;
using System.Collections.Generic;
using System.IO;

using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.VoxUtils
{
    class NumericThematicMapperBase : TranslateClass, IDisposable
    {
        protected string numericVoxelFilePath;
        protected string thematicVoxelFilePath;
        protected string csvFilePath;
        protected CVV numericColumn;
        protected CVV stringColumn;
        protected CLTB dataMapper;
        protected CVOX numericVoxel;
        protected CVOX thematicVoxel;
        protected CTPAT tpat;
        protected int numericFieldIndex;

        public NumericThematicMapperBase(string numericVoxelFilePath, string csvFilePath, int numericFieldIndex, string thematicVoxelFilePath)
        {
            this.numericVoxelFilePath = numericVoxelFilePath;
            this.thematicVoxelFilePath = thematicVoxelFilePath;
            this.csvFilePath = csvFilePath;
            this.numericFieldIndex = numericFieldIndex;
        }

        void LoadCSVFileIntoLTBObject()
        {
            dataMapper = CLTB.CreateEx(csvFilePath, 0, 1, 1, String.Empty);
        }

        /// <summary>
        /// Builds a real vector one slot longer than the field count, with a dummy at index 0. The
        /// value for row r goes into index r+1, so row 0 lands in index 1.
        /// </summary>
        void LoadNumericColumn(int column)
        {
            int lines = dataMapper.iFields();

            if (lines > 0)
            {
                numericColumn = CVV.CreateExt(5, lines + 1);
                numericColumn.SetReal(0, Defines.rDUMMY);

                for (int row = 0; row < lines; row++)
                {
                    double value = dataMapper.rGetReal(row, column);
                    numericColumn.SetReal(row + 1, value);
                }

                numericColumn.SetReal(lines, Defines.rDUMMY);
            }
        }

        void LoadThematicColumn()
        {
            int lines = dataMapper.iFields();
        }

        void SortNumericColumn()
        {
            numericColumn.Sort((int)CVV.SortMode.Ascend);
            numericColumn.SetReal(dataMapper.iFields(), Defines.rDUMMY);
            CVVU.Interp(numericColumn, 2, 3);
        }

        /// <summary>
        /// Needs thematicVoxel to be open already, and fills a fresh pattern object from it.
        /// </summary>
        void LoadTpatObject()
        {
            CreateTpatObject();
            thematicVoxel.GetTPAT(tpat);
        }
        /// <summary>
        /// Both conversions share this object: one direction fills it from the CSV, the other from
        /// the thematic voxel.
        /// </summary>
        protected void CreateTpatObject()
        {
            tpat = CTPAT.Create();
        }
        #region Virtual methods
        /// <summary>
        /// The base step only loads the CSV table, and each override calls it before its own work.
        /// </summary>
        public virtual void Convert()
        {
            LoadCSVFileIntoLTBObject();
        }
        #endregion
        public void LoadThematicVoxel()
        {
            // The null check lets repeat calls reuse the voxel that is already open and its
            // pattern table.
            if (thematicVoxel == null)
            {
                thematicVoxel = CVOX.Create(thematicVoxelFilePath);
                LoadTpatObject();
            }
        }

        /// <summary>
        /// These are the standard thematic column names, passed through _n; PopulateThemeComboBoxes
        /// skips any CSV field that matches one of them.
        /// </summary>
        public static List<string> GetThematicVoxelFields()
        {
            return new List<string>() { _n("CODE"), _n("LABEL"), _n("DESCRIPTION"), _n("PATTERN"), _n("PAT_SIZE"), _n("PAT_DENSITY"), _n("PAT_THICKNESS"),
                                        _n("COLOR"), _n("BACK_COLOR"), _n("SYMBFONT"), _n("SYMBNUM"), _n("SYMBROT"), _n("")};
        }

        /// <summary>
        /// Each remaining field becomes an item whose value is its column index as text, so a field
        /// in the third column gets "2".
        /// </summary>
        static public void PopulateThemeComboBoxes(string csvFilePath, Ixritra.GX.Controls.ComboBoxControl comboBoxThemeCodes)
        {
            if (File.Exists(csvFilePath))
            {
                comboBoxThemeCodes.Items.Clear();
                List<string> fieldsThatMustBeExcluded = GetThematicVoxelFields();
                bool validFieldsAreFound = false;

                using (CLTB csvData = CLTB.CreateEx(csvFilePath, 0, 1, 1, string.Empty))
                using (CLST temp = CLST.Create(1024))
                {
                    int fieldCount = csvData.iFields();
                    string fieldName = string.Empty;

                    for (int i = 0; i < fieldCount; i++)
                    {
                        csvData.IGetField(i, ref fieldName);

                        if (!string.IsNullOrWhiteSpace(fieldName) && !fieldsThatMustBeExcluded.Contains(fieldName))
                        {
                            comboBoxThemeCodes.AddItem(fieldName, i.ToString());
                            validFieldsAreFound = true;
                        }
                    }

                    // The first item is preselected only when at least one valid field was added.
                    if (validFieldsAreFound)
                    {
                        comboBoxThemeCodes.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                // A missing file still empties the box, so fields from an earlier CSV do not
                // linger.
                comboBoxThemeCodes.Items.Clear();
            }
        }

        /// <summary>
        /// Each field is checked for null because a conversion may stop before creating some of
        /// these objects. Voxels opened in using blocks elsewhere are released there, not here.
        /// </summary>
        public void Dispose()
        {
            if (numericColumn != null)
                numericColumn.Dispose();
            if (stringColumn != null)
                stringColumn.Dispose();
            if (dataMapper != null)
                dataMapper.Dispose();
            if (tpat != null)
                tpat.Dispose();
            if(numericVoxel != null)
                numericVoxel.Dispose();
            if(thematicVoxel != null)
                thematicVoxel.Dispose();
        }
    }
}
