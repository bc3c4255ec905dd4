/*
 * Extends a catalog dataset with the path of its file on the server. The base constructor runs
 * first, copying the record and loading metadata, and then a DAP2 command asks the server for the
 * file name. A format qualifier is appended to that name according to its extension.
 */
using System;
using System.IO;

using GeoEngine.Core.GXNet;
using Ixritra.Desktop.GXNet;
using Ixritra.GX.GetData.FindDataControl.Dataset.Attribute;
using Ixritra.GX.GetData.FindDataControl.VectorTag;

namespace Ixritra.GX.GetData.FindDataControl.Dataset
{
  [Ixritra.GX.Controls.Helpers.Translation("core", "GX/Seeker")]
  internal class PersonalDataset : DapDataset
  {
    #region Properties

    public string FileName { get; set; }

    #endregion

    #region Constructor

    public PersonalDataset(Ixritra.Dap.Common.DataSet dataset) :
      base(dataset)
    {
      LoadPersonalMeta();
    }
    
    private void LoadPersonalMeta()
    {
      // Only the URL and name are filled in on this request record, as the file name lookup needs
      // no other fields.
      Ixritra.Dap.Common.DataSet dataSetT = new Ixritra.Dap.Common.DataSet();
      dataSetT.Url = this.ServerUrl;
      dataSetT.Name = this.ServerId;

      string outputFileName;
      Ixritra.Dap.Command command = new Ixritra.Dap.Command(this.ServerUrl, Ixritra.Dap.Command.Version.DAP2, Ixritra.GX.GetData.FindDataControl.UtilityClasses.Configuration.HttpTimeout);
      command.GetDataSetFileName(dataSetT, out outputFileName);

      this.FileName = outputFileName;

      AddQualifier();
    }

    private void AddQualifier()
    {
      // Lowercasing makes the match case-insensitive: a.ECW becomes a.ECW(ECW;t=ecw), while names
      // with any other extension are left unchanged.
      string extension = Path.GetExtension(this.FileName).ToLower();
      if (extension == ".ecw")
      {
        this.FileName = string.Format("{0}(ECW;t=ecw)", this.FileName);
      }
      else if (extension == ".ers")
      {
        this.FileName = string.Format("{0}(ERM)", this.FileName);
      }
      else if (extension == ".tif")
      {
        this.FileName = string.Format("{0}(TIF)", this.FileName);
      }
    }

    #endregion
  }
}
