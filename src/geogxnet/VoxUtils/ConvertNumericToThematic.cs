/*
 * Converts a numeric voxel into a thematic one with a CSV table. The base Convert loads the CSV
 * into the shared table. CreateThematicVoxel then builds a pattern table from the same CSV,
 * derives a translation vector from the chosen field, writes the thematic voxel and stores the
 * pattern table in it.
 */
using GeoEngine.Core.GXNet;
using System;
using System.IO;

namespace Ixritra.GX.VoxUtils
{
    class ConvertNumericToThematic : NumericThematicMapperBase
    {
        public ConvertNumericToThematic(string numericVoxelFilePath, string csvFilePath, int numericFieldIndex, string thematicVoxelFilePath) : base(numericVoxelFilePath, csvFilePath, numericFieldIndex, thematicVoxelFilePath)
        {
        }

        public override void Convert()
        {
            // This must run first because it fills dataMapper, which the translation step reads.
            base.Convert();
            CreateThematicVoxel();
        }

        void CreateThematicVoxel()
        {
            try
            {
                using (CVOX voxel = CVOX.Create(numericVoxelFilePath))
                using (CVV columns = CVV.CreateExt((int)CVV.Type.Real, 0))
                {
                    CreateTpatObject();
                    tpat.LoadCSV(csvFilePath);
                    tpat.SetupTranslationVV(dataMapper, numericFieldIndex, columns);
                    voxel.ConvertNumericToThematic(columns, thematicVoxelFilePath);

                    // The pattern table is attached only when the conversion actually wrote the
                    // output file.
                    if (CSYS.iFileExist(thematicVoxelFilePath) == 1)
                    {
                        using (CVOX updatedVoxel = CVOX.Create(thematicVoxelFilePath))
                        {
                            updatedVoxel.SetTPAT(tpat);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening, loading or converting ends in CSYS.Abort with the
                // exception text.
                CSYS.Abort(ex.Message);
            }
        }
    }
}
