namespace Ixritra.GX.Controls.Helpers
{
	/// <summary>
	/// Ixritra pre defined file filter types
	/// </summary>
	public enum FileFilters
	{
		// All file filters

		/// <summary>
		/// Show all files
		/// </summary>
		AllFilters = 0,

		/// <summary>
		/// UI filter to show .GX, .GX3D, and various grid image files
		/// </summary>
		GridFilters = -1,

		/// <summary>
		/// UI filter to show image files
		/// </summary>
		ImageFilters = -2,

		/// <summary>
		/// UI filter to show GX, GX3D, image files
		/// </summary>
		GridAndImageFilters = -3, 

		// Native file filters

		/// <summary>
		/// Microsoft Access Database
		/// </summary>
		MDB = 76,	

		/// <summary>
		/// Microsoft Access Database
		/// </summary>
		ACCDB = 77,	
		
		/// <summary>
		/// Ixritra Application Command file
		/// </summary>
		ACTION = 56,

		/// <summary>
		/// Ixritra Aggregate file
		/// </summary>
		AGG = 15,

		/// <summary>
		/// ArcGIS Layer
		/// </summary>
		ARGIS_LYR = 64,

		/// <summary>
		/// ArcGIS Map
		/// </summary>
		ARGIS_MXD = 65,

		/// <summary>
		/// Ixritra Bar file
		/// </summary>
		BAR = 41,
		
		/// <summary>
		/// Microsoft Windows Bitmap
		/// </summary>
		BMP = 22,	// Microsoft Windows Bitmap

		/// <summary>
		/// Ixritra Binary Terrain format
		/// </summary>
		BT2 = 71,	//.bt2

		/// <summary>
		/// Ixritra Binary Profile format
		/// </summary>
		BPR = 72,	//.bpr

		/// <summary>
		/// Ixritra Binary Profile 2 (float) format
		/// </summary>
		BPR2 = 73,	// .bpr2

		/// <summary>
		/// Computer Graphics Metafile format
		/// </summary>
		CGM = 32,	// Computer Graphics Metafile format

		/// <summary>
		/// Ixritra 2 or 3 component vector file
		/// </summary>
		COMPS = 34,	// Ixritra 2 or 3 component vector file

		/// <summary>
		/// Ixritra contour file
		/// </summary>
		CON = 10,	// Ixritra contour file
		
		/// <summary>
		/// Comma-Separated-Values file
		/// </summary>
		CSV = 35,	// Comma-Separated-Values file

		/// <summary>
		/// Ixritra Data Manager configuration file
		/// </summary>
		DM = 57,

		/// <summary>
		/// Ixritra database table with x and y values
		/// </summary>
		DTM = 53,	// Ixritra table with x,y fields

		/// <summary>
		/// Autocad Drawing Exchange file
		/// </summary>
		DXF = 19,

		/// <summary>
		/// Every value in this enum is an explicit code, and the members are neither sorted nor
		/// contiguous. Never derive a code from member order or assume a gap is free. Changing an
		/// existing value changes what that code means to everything that passes it.
		/// </summary>
		ECS = 68,

		/// <summary>
		/// ERMapper compression file
		/// </summary>
		ECW = 45,

		/// <summary>
		/// Windows Enhanced Metafile Format
		/// </summary>
		EMF = 21,

		/// <summary>
		/// Encapsulated postscript file
		/// </summary>
		EPS = 30,

		/// <summary>
		/// Earth Resource Mapping image
		/// </summary>
		ERS = 29,

		/// <summary>
		/// ArcGIS Geodatabase
		/// </summary>
		GDB = 2,	// Geographic DataBase (e.g. ArcGIS file)

		/// <summary>
		/// Administratively copied Ixritra license file
		/// </summary>
		IXRITRA_LICENSE = 42,

		/// <summary>
		/// Generic GIF image file
		/// </summary>
		GIF = 27,

		/// <summary>
		/// Gravity Magnetics Modeling System
		/// </summary>
		GMS = 95,

		/// <summary>
		/// Gravity Magnetics Modeling System 3D
		/// </summary>
		GMS3D = 70,


		/// <summary>
		/// Terrain Scan file
		/// </summary>
		TS = 66,

		/// <summary>
		/// Ixritra graphics protocol file
		/// </summary>
		GPF = 36,

		/// <summary>
		/// GPS Tabel (CSV consolidation of GPX Data)
		/// </summary>
		GPS_TABLE = 112,

		/// <summary>
		/// ASCII raster UI filter
		/// </summary>
		GRD = 28,

		/// <summary>
		/// Ixritra new 3D grid
		/// </summary>
		GS = 4,	// Ixritra 3D grid exchange file (new format)

		/// <summary>
		/// Ixritra warping file
		/// </summary>
		GWS = 14,	// Ixritra warping file

		/// <summary>
		/// Ixritra 3D grid file
		/// </summary>
		GX = 3,	// Ixritra 3D grid file

		/// <summary>
		/// Ixritra .net Plug-in library
		/// </summary>
		GXNET = 44,	// Ixritra .NET plug-in libraries

		/// <summary>
		/// generic windows ini file
		/// </summary>
		INI = 5,	// Windows .ini file

		/// <summary>
		/// 2D spectral analysis earth model
		/// </summary>
		ITR = 18,	// 2D spectral analysis earth model

		// JP2 Image format

		/// <summary>
		/// Lizardtech JPEG2000 image file
		/// </summary>
		J2K = 46,

		/// <summary>
		/// Lizardtech JPEG2000 image file
		/// </summary>
		JP2 = 47,

		/// <summary>
		/// Compressed Joint Photographic Experts Group image file
		/// </summary>
		JPG = 25,

		/// <summary>
		/// Google Earth Keyhole Markup Language file
		/// </summary>
		KML = 58,	// Google Earth KML file

		/// <summary>
		/// Google Earth compressed Keyhole Markup Language file
		/// </summary>
		KMZ = 59,	// Google Earth KMZ file

		/// <summary>
		/// Ixritra map database list file
		/// </summary>
		LST = 67,	// Ixritra map database list file

		/// <summary>
		/// Ixritra graphics color file
		/// </summary>
		LUT = 23,	// Ixritra Color file

		/// <summary>
		/// Ixritra map file
		/// </summary>
		MAP = 8,	// Ixritra MAP

		/// <summary>
		/// Ixritra map plot file
		/// </summary>
		MAPPLOT = 52,	// Ixritra map plot file

		/// <summary>
		/// Ixritra map template
		/// </summary>
		MAPTEMPLATE = 55,	// Ixritra map template

		/// <summary>
		/// Ixritra legacy menu format
		/// </summary>
		MNU = 11,	// Ixritra menu format

		/// <summary>
		/// Ixritra Dap MetaData file
		/// </summary>
		OMN = 6,	// Ixritra Dap MetaData file

		/// <summary>
		/// ZSOFT Paintbrush picture format
		/// </summary>
		PCX = 26,	// ZSOFT Paintbrush picture exchange format

		/// <summary>
		/// Adobe PDF
		/// </summary>
		PDF = 12,	// Acrobat PDF

		/// <summary>
		/// Ixritra plot 
		/// </summary>
		PLT = 13,	// Ixritra plot

		/// <summary>
		/// Ixritra polygon file format
		/// </summary>
		PLY = 37,	// Ixritra PolyGon

		/// <summary>
		/// Portable Network Graphics
		/// </summary>
		PNG = 24,	// Portable Network Graphics

		/// <summary>
		/// Ixritra projection file
		/// </summary>
		PRJ = 9,	// Ixritra Projection file

		/// <summary>
		/// Ixritra selection file
		/// </summary>
		SEL = 48,	// Ixritra Selection file

		/// <summary>
		/// ESRI vector file
		/// </summary>
		SHP = 31,

		STM = 38,

		/// <summary>
		/// Scalable Vector Graphics
		/// </summary>
		SVG = 49,

		/// <summary>
		/// Ixritra 3.0 protocol container file
		/// </summary>
		SVZ = 50,	// Ixritra 3.0 protocol container file

		/// <summary>
		/// TAB delimited exchange file
		/// </summary>
		TAB = 33,	// TAB delimited exchange file

		/// <summary>
		/// Ixritra geo-referenced 3D output
		/// </summary>
		TARGET_3D = 63,	// Ixritra 3D georeferenced output

		/// <summary>
		/// Ixritra geo-referenced plan output
		/// </summary>
		TARGET_PLAN = 60,	// Ixritra georeferenced plan output

		/// <summary>
		/// Ixritra geo-referenced section output
		/// </summary>
		TARGET_SECTION = 61,	// geo-referenced section output

		/// <summary>
		/// Ixritra geo-referenced strip log file
		/// </summary>
		TARGET_STRIPLOG = 62,	// geo-referenced striplog output

		/// <summary>
		/// Ixritra line extractions file
		/// </summary>
		TARGET_FENCE = 69,	// Ixritra line extractions

		/// <summary>
		/// Database Table
		/// </summary>
		TBL = 16,	// Database Table

		/// <summary>
		/// Tagged Image File Format
		/// </summary>
		TIF = 20,	// Tagged Image File Format

		/// <summary>
		/// Ixritra terrain mesh file
		/// </summary>
		TTM = 39,	// Ixritra Terrain Mesh

		/// <summary>
		/// Ixritra variable file
		/// </summary>
		VAR = 120,	// variables file

		/// <summary>
		/// 3D Voxel file
		/// </summary>
		VOXEL = 54,

		/// <summary>
		/// Ixritra viewer legend file
		/// </summary>
		VU = 7,	// Ixritra Viewer Legend file

		/// <summary>
		/// Scaled greyscale raster output file
		/// </summary>
		WRP = 51,	// Ixritra greyscale raster file

		/// <summary>
		/// Microsoft Excel Spreadsheet
		/// </summary>
		XLS = 74,

		/// <summary>
		/// Microsoft Excel Spreadsheet
		/// </summary>
		XLSX = 75,

		/// <summary>
		/// eXtensible Markup Language
		/// </summary>
		XML = 43,	// eXtensible Markup Language

		/// <summary>
		/// Ixritra old-style ASCII (x,y,z) point file
		/// </summary>
		XYZ = 40,	// Ixritra ASCII (x, y, z) points

		/// <summary>
		/// Ixritra dynamic link library of projection info
		/// </summary>
		ZON = 17,	// Projection Information Dynamic Link Library

		/// <summary>
		/// These codes continue the sequence after ACCDB. A new member must take a number that no
		/// other member uses, because a duplicate would make two names compare equal.
		/// </summary>
		Intersection_TBL = 78,
		UBC_CON = 79,
		UBC_CHG = 80,
		UBC_MSH = 81,
		UBC_MSH_DAT = 82,
		UBC_TOPO_DAT = 83,
		UBC_TOPO_XYZ = 84,

		/// <summary>
		/// Names are used exactly as they stand, and only the numeric value identifies the filter.
		/// </summary>
		I0 = 85,

		I1 = 86,

		I2 = 87,

		I3 = 88,

		I4 = 89,

		EXP = 90,

		/// <summary>
		/// Geophysical data format
		/// </summary>
		SGY = 91,

		/// <summary>
		/// AEMEXPLORE format
		/// </summary>
		DAARC500 = 92,

		/// <summary>
		/// Text document file
		/// </summary>
		TXT = 93,

		/// <summary>
		/// Inverted Voxel file
		/// </summary>
		VOXEL_INVERSION = 94,

		/// <summary>
		/// FLT3D and FLT are separate codes, 96 and 102, so do not treat one as a variant of the
		/// other.
		/// </summary>
		FLT3D = 96,

		RESOURCE_PACK = 97,

		/// <summary>
		/// Ixritra string file
		/// </summary>
		GEOSTRING = 98,

		/// <summary>
		/// Ixritra surface file
		/// </summary>
		GEOSURFACE = 99,

		/// <summary>
		/// Ixritra 3d vector file
		/// </summary>
		IXRITRA3DV = 100,

		/// <summary>
		/// Ixritra vector voxel file
		/// </summary>
		VECTORVOXEL = 101,

		FLT = 102,

		/// <summary>
		/// This is a distinct code from the I0 to I4 group, which runs from 85 to 89.
		/// </summary>
		O0 = 103,

		/// <summary>
		/// GMSYS data setting file
		/// </summary>
		GMS2D = 104,

		/// <summary>
		/// Every member from here up to P190 is at 105 or above. The highest value in use is P190
		/// at 121, because VAR was placed at 120 out of order.
		/// </summary>
		IP_DATABASE_TEMPLATE = 105,

		FILE_FILTER_IXRITRA_RESOURCE_MODULE = 106,

		VT = 107,

		/// <summary>
		/// Ixritra integer table
		/// </summary>
		INT = 108,

		/// <summary>
		/// Ixritra GridView session file
		/// </summary>
		SGT = 109,

		/// <summary>
		/// Ixritra image viewer
		/// </summary>
		IMGVIEW = 110,

		/// <summary>
		/// zip archive
		/// </summary>
		ZIP = 111,

		/// <summary>
		/// Vulcan triangulated mesh file
		/// </summary>
		VULCAN_TRIANGULATION = 113,

		/// <summary>
		/// VUlcan block model file
		/// </summary>
		VULCAN_BLOCK_MODEL = 114,

		/// <summary>
		/// Ixritra image project file
		/// </summary>
		PRJVIEW = 115,

		/// <summary>
		/// LeapFrog .mdl file
		/// </summary>
		LEAPFROG_MODEL = 116,

		/// <summary>
		/// IOGAS file
		/// </summary>
		IOGAS = 117,

		/// <summary>
		/// ArcGIS Symbol Template
		/// </summary>
		ESF = 118,

		/// <summary>
		/// MGS6 data file
		/// </summary>
		MGS6_DAT = 119,

		/// <summary>
		/// P190 format file
		/// </summary>
		P190 = 121,

		// Other names the callers use. Each takes the value of the declared member it means, so
		// no new code is made; several names for one file type compare equal on purpose.
		// No filter: the controls send NONE and AllFilters on as code 1 (all files), so both mean AllFilters.
		NONE = AllFilters, ALL = AllFilters, All = AllFilters, all = AllFilters, AllFiles = AllFilters,
		AllFilesFilter = AllFilters, AllTypes = AllFilters, Any = AllFilters, AnyFiles = AllFilters,
		OpenAll = AllFilters,
		// Names that imply no file type map to AllFilters, the value a filter takes by default.
		Ixritra = AllFilters, gridInfo = AllFilters, ixritra_isis_db_file = AllFilters,
		// Grid controls (the same dialogs elsewhere pass -1, GridFilters, to these controls).
		Grid = GridFilters, GRID = GridFilters, Grids = GridFilters, GridFiles = GridFilters,
		Grid_Files = GridFilters, Geogrid_files = GridFilters, IxritraGrids = GridFilters,
		AllGrids = GridFilters, AllGridDatabaseTypes = GridFilters, GridDatabase = GridFilters,
		DatabaseFilesGrids = GridFilters, FullyRegisteredGxDashG = GridFilters, AllEligible = GridFilters,
		DAT = GridFilters, grd = GridFilters, ArcBin = GridFilters, img = GridFilters, seg = GridFilters,
		geotiff = GridFilters, bil = GridFilters, None = GridFilters,
		ImageFiles = ImageFilters,
		jpg = JPG, png = PNG, EnhancedMetafile = EMF,
		// Colour tables: the same control in the 2D dialog passes 16, 17, 18 (TBL, ZON, ITR).
		ColourTable = TBL, Tabular_color_table_file_tbl = TBL, tbl = TBL, Tbl = TBL, IxritraTable = TBL,
		ThemeFiles2 = TBL,
		RenameAllSA = ZON, Ribbon_colour_file_rib = ZON, gpj = ZON,
		RenameIxritraFile = ITR, Photo_gte = ITR, itr = ITR,
		// Databases
		Database = GDB, DataBase = GDB, DATABASE = GDB, Databasegdb = GDB, Gdb = GDB, GDB_Files = GDB,
		GDBFiles = GDB, Ixritra_Database = GDB, Ixritra_DataBase = GDB, IxritraDatabaseFiles = GDB,
		IxritraDatabaseFilter = GDB, OpenIxritra = GDB,
		// Maps
		Map = MAP, Maps = MAP, MAPS = MAP, CMAP = MAP, IXRITRA_MAP_EXT = MAP,
		IXRITRA_MAPTEMPLATE_EXT = MAPTEMPLATE,
		MXD = ARGIS_MXD, ARCGIS_MAPS = ARGIS_MXD, IxritraLAYER = ARGIS_LYR,
		// Voxels
		Voxel = VOXEL, Voxels = VOXEL, VoxelsOnly = VOXEL, Voxel_File = VOXEL, Voxel_Files = VOXEL,
		Voxel_vox = VOXEL, VoxelFiles = VOXEL, VoxelFilter = VOXEL, CrystalMaskFilter = VOXEL,
		Vox = VOXEL, VOX = VOXEL, vox = VOXEL, IxritraVoxel = VOXEL, Ixritra_Voxel = VOXEL,
		IXRITRA_VOXEL = VOXEL, AllVoxel = VOXEL, all_GX_voxel_files = VOXEL, OpenVoxel = VOXEL,
		G3DFSOFTVOX = VOXEL, GVFile = VOXEL, GV4File = VOXEL, VoxelVector = VOXEL, VoxelGridVector = VOXEL,
		VectorVoxel = VECTORVOXEL, Vox_Vector = VECTORVOXEL, ixritra_vectorvoxel = VECTORVOXEL,
		IXRITRA_VECTORVOXEL = VECTORVOXEL,
		VOXI = VOXEL_INVERSION,
		// Strings and surfaces
		Geostring = GEOSTRING, Geostrings = GEOSTRING, GeostringFiles = GEOSTRING, GxGeostringFile = GEOSTRING,
		IxritraString = GEOSTRING,
		Geosurface = GEOSURFACE, GeoSurface = GEOSURFACE, Geosurface_files = GEOSURFACE,
		IxritraSurface = GEOSURFACE, Ixritra_Surface = GEOSURFACE, ixritra_surface = GEOSURFACE,
		AddSurfaceTo3D = GEOSURFACE,
		// GOCAD TSurf files have the .ts extension, which TS is the only code for.
		GOCAD_TSURF = TS,
		File3DV = IXRITRA3DV,
		// GM-SYS: the model control reads a GMSYS projection (*.ecs) file.
		GMS2DDocument = GMS2D, IXRITRA_GMS2D = GMS2D, gms3DFile = GMS3D, IXRITRA_GMSYS3D = GMS3D,
		GMSYSModel = ECS,
		// Warp (*.wrp) files are warping files.
		Warp = GWS,
		// Vectors and polygons: the snake tool's output is the polygon (PLY) file.
		ply = PLY, Polygon = PLY, Polygonply = PLY, Ascii_DAT = PLY,
		shp = SHP, ShapefileSHP = SHP, CompressedSHPFile = SHP, Dxf = DXF, DXF3d = DXF,
		// Text, tables and spreadsheets
		csv = CSV, Comma_Separated_Value_CSV = CSV, AsciiFiles = CSV,
		ASCII = TXT, Document_Nonspecific = TXT,
		Ini = INI, CustomFilter = INI,
		Expression = EXP,
		MicrosoftExcelFiles = XLS, ExcelWorkBookFiles = XLS,
		MicrosoftExcel2007Files = XLSX, ExcelWorkSheetFiles = XLSX,
		MicrosoftAccess2000Files = MDB, AccessTableFiles = MDB,
		MicrosoftAccessFiles = ACCDB, AccessDatabaseFiles = ACCDB,
		// Import templates: ASCII and ioGAS imports use .i3, ODBC (Excel, Access) imports use .i4.
		SampleFileTemplateFiles = I3, TemplateAssayIoGasFiles = I3,
		SurveyFileTemplateFiles = I4, TemplateAssayFiles = I4, Templates = I4,
		// Other formats
		GemcomBT2 = BT2, GemcomBPR = BPR, GemcomBPR2 = BPR2,
		SEGY = SGY, SEGYVoxel = SGY, SegyFolders = SGY,
		UBC2DConductivity = UBC_CON, UBC2DChargeability = UBC_CHG,
		UBCMesh = UBC_MSH, UBC2DMesh = UBC_MSH_DAT, UBCTopography = UBC_TOPO_XYZ, UBC2DTopography = UBC_TOPO_DAT,
		Leapfrog_Model = LEAPFROG_MODEL, IoGasFiles = IOGAS, P190FILES = P190,
		Vulcan_Triangulation_files = VULCAN_TRIANGULATION, ixritra_input_blockmodel_file = VULCAN_BLOCK_MODEL,
		Projection = PRJ, RES = RESOURCE_PACK
	}
}
