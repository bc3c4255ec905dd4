using Ixritra.GX.Controls.Helpers;
using System;
using System.ComponentModel;
using Ixritra.DotNetTools;
using Ixritra.PELNELIA.GX.Seeker.FindData.UtilityClasses;

namespace Ixritra.PELNELIA.GX.Seeker.Extract
{
	/// <summary>
	/// Class containing option values for extracting vector and raster data from the Seeker
	/// </summary>
	public static class Options
	{
		#region SupportClasses

		/// <summary>
		/// Holds options relevant for the Vector extracting dialog
		/// </summary>
		[Translation("core", "GX/Seeker")]
		internal static class GIS
		{
			/// <summary>
			/// Options supported for GIS vector export
			/// </summary>
		    internal enum OMTypeOptions
		    {
		        SHP,
		        TAB,
		        Shape = SHP,
		    }

            /// <summary>
            /// Options supported for ArcGis vector export
            /// </summary>
		    internal enum ArcTypeOptions
		    {
		        SHP
		    }

            /// <summary>
            /// Options supported for MapInfo vector export
            /// </summary>
		    internal enum MITypeOptions
		    {
		        TAB
		    }

		    private static string _(string stringToBeTranslated)
		    {
		        return LanguageUtil.Translate(stringToBeTranslated, typeof(GIS));
		    }

			/// <summary>
			/// The order must match OMTypeOptions, because ConvertFromIndex maps combo index 0 to
			/// SHP and 1 to TAB.
			/// </summary>
			internal static string[] OMTypeOptionStrings =
                {
			        _("Save as ArcGIS Shape file"),
			        _("Save as MapInfo Tab file")
			    };

		    internal static string[] ArcTypeOptionStrings =
                {
			        _("Save as ArcGIS Shape file")
			    };

            internal static string[] MITypeOptionStrings =
                {
			        _("Save as MapInfo Tab file")
			    };


			/// <summary>
			/// Converts a ComboBoxIndex into a Vector Option
			/// </summary>
			/// <param name="index"></param>
			/// <returns></returns>
			public static OMTypeOptions ConvertFromIndex(int index)
			{
				switch(index)
				{
					case 0:
						return OMTypeOptions.SHP;
					case 1:
						return OMTypeOptions.TAB;
					// An out-of-range index falls back to SHP.
					default:
						return OMTypeOptions.SHP;
				}
			}
		}

        /// <summary>
        /// Options relevant for Raster Download
        /// </summary>
        [Translation("core", "GX/Seeker")]
        internal static class Grid
        {
            private static string _(string stringToBeTranslated)
            {
                return LanguageUtil.Translate(stringToBeTranslated, typeof(Grid));
            }

            /// <summary>
            /// Returns the text untranslated, so format names stay the same in every language.
            /// </summary>
            private static string _n(string stringToBeTranslated)
            {
                return stringToBeTranslated;
            }

            /// <summary>
            /// These three arrays are parallel and indexed by TypeOptions. Index 0 is
            /// "*.grd"/".grd"/"GRD" and index 1 is "*.ers"/".ers"/"ERM".
            /// </summary>
            internal static string[] TypeOptionStrings =
                {
                    _n("Ixritra default (*.grd)"),
                    _n("ER Mapper (*.ers)")
                };
            
			internal static string[] TypeOptionExtension =
			    {
			        _n(".grd"),
                    _n(".ers")  
			    };

			internal static string[] TypeOptionQualifier =
			    {
			        _n("GRD"),
                    _n("ERM")   
			    };

			/// <summary>
			/// The values must stay 0 and 1 so they line up with the array positions above.
			/// </summary>
			internal enum TypeOptions                
			{
                Ixritra = 0,
                ERS = 1,
			}

			/// <summary>
			/// Converts a ComboBoxIndex into a Raster Option
			/// </summary>
			/// <param name="index"></param>
			/// <returns></returns>
			public static TypeOptions ConvertFromIndex(int index)
			{
				switch(index)
				{
					case 0:
						return TypeOptions.Ixritra;
					case 1:
						return TypeOptions.ERS;
					default:
						return TypeOptions.Ixritra;
				}
			}
        }

        [Translation("core", "GX/Seeker")]
        public static class Picture
        {
            private static string _(string stringToBeTranslated)
            {
                return LanguageUtil.Translate(stringToBeTranslated, typeof(Picture));
            }

            private static string _n(string stringToBeTranslated)
            {
                return stringToBeTranslated;
            }

            /// <summary>
            /// The order must match ConvertFromIndex: 0 is GeoTIFF, 1 is ECW, 2 is Original.
            /// </summary>
            internal static string[] TypeOptionStrings =
                {
                    _n("GeoTIFF"),
                    _n("ECW"),
                    _n("Original")
                };

            /// <summary>
            /// These values are not combo indices (GeoTIFF is 9, ECW 5, Original 4). Map an index
            /// through ConvertFromIndex rather than casting it.
            /// </summary>
            public enum TypeOptions
            {
                GeoTIFF = 9,
                ECW = 5,
                Original = 4
            }
            /// <summary>
            /// Converts a ComboBoxIndex into a Picture Option
            /// </summary>
            /// <param name="index"></param>
            /// <returns></returns>
            public static TypeOptions ConvertFromIndex(int index)
            {
                switch (index)
                {
                    case 0:
                        return TypeOptions.GeoTIFF;
                    case 1:
                        return TypeOptions.ECW;
                    case 2:
                        return TypeOptions.Original;
                    // An out-of-range index gives Original, not the first entry.
                    default:
                        return TypeOptions.Original;
                }
            }
        }
        #endregion SupportClasses

        /// <summary>
		/// Options supported for download
		/// </summary>
		internal enum DownloadOptions
		{
			DownloadAndOpen,
			DownloadOnly
		}
        
		/// <summary>
		/// What type of Client application is currently installed
		/// </summary>
		public static class Client
		{
            /// <summary>
            /// None doubles as "not yet detected". Type fills this on first read and then reuses
            /// the cached value.
            /// </summary>
            private static ClientType clientType = ClientType.None;
            
            /// <summary>
			/// Possible clienttypes
			/// </summary>
			public enum ClientType
			{
				[Description("Oasis montaj")]
				OasisMontaj,
				// the callers' other names of the Oasis montaj host
				GX = OasisMontaj,
				OpenMap = OasisMontaj,
				[Description("ArcMap")]
				ArcMAP,
				[Description("MapInfo")]
				MapInfo,
				[Description("the host application")]
				None,
				[Description("the Ixritra API")]
				IxritraAPI
			}

			/// <summary>
			/// Gets the current client type
			/// </summary>
			public static ClientType Type
			{
				get 
				{ 
					// Detection always picks a value other than None, so Type never returns None
					// and runs the checks only once.
					if (clientType == ClientType.None)
					{
						// ArcGIS is checked before MapInfo. Any other host is treated as Oasis
						// montaj.
						if (Configuration.bIsArcGIS())
							clientType = ClientType.ArcMAP;
						else if(Configuration.bIsMapInfo())
							clientType = ClientType.MapInfo;
						else
							clientType = ClientType.OasisMontaj;
					}	
				
					return clientType;
				}
			}
		}
	}
}
