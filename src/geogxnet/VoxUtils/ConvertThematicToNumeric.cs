/*
 * Converts a thematic voxel back into a numeric one. After the base loads the CSV table, the
 * pattern table is read from the thematic voxel itself. Together with the chosen field, that
 * pattern table builds the translation vector.
 */
using GeoEngine.Core.GXNet;
using System;
using Ixritra.GX.Controls.Helpers;

namespace Ixritra.GX.VoxUtils
{
    [Translation("core", "GX/Voxel")]
    class ConvertThematicToNumeric : NumericThematicMapperBase
    {
        /// <summary>
        /// The arguments arrive with the thematic path first and are passed on in the base
        /// constructor's order.
        /// </summary>
        public ConvertThematicToNumeric(string thematicVoxelFilePath, string csvFilePath, int numericFieldIndex, string numericVoxelFilePath) : base(numericVoxelFilePath, csvFilePath, numericFieldIndex, thematicVoxelFilePath)
        {
            this.numericFieldIndex = numericFieldIndex;
        }

        public override void Convert()
        {
            base.Convert();
            CreateNumericVoxel();
        }

        void CreateNumericVoxel()
        {
            LoadThematicVoxel();

            using (CVV columns = CVV.CreateExt((int)CVV.Type.Real, 0))
            {
                tpat.SetupTranslationVV(dataMapper, numericFieldIndex, columns);
                thematicVoxel.ConvertThematicToNumeric(columns, numericVoxelFilePath);
            }
        }
    }
}
