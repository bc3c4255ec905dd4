// Stands in for the ArcGIS Engine controls library (ESRI.ArcGIS.Controls): the control interfaces
// that the AxHost wrappers (AxMapControl, AxTOCControl, ...) forward to, their event interfaces
// and enums. Members are the ones the wrappers call; nothing here draws.
using ESRI.ArcGIS.Carto;
using stdole;

namespace ESRI.ArcGIS.Controls
{
    /// <summary>Stands in for the Engine control interface IPageLayoutControlDefault: the members the AxHost wrappers forward to.</summary>
    public interface IPageLayoutControlDefault
    {
        int BackColor { get; set; }
        ESRI.ArcGIS.Controls.esriControlsBorderStyle BorderStyle { get; set; }
        bool Enabled { get; set; }
        ESRI.ArcGIS.Controls.esriControlsAppearance Appearance { get; set; }
        ESRI.ArcGIS.Controls.esriControlsMousePointer MousePointer { get; set; }
        stdole.IPictureDisp MouseIcon { get; set; }
        int hWnd { get; }
        ESRI.ArcGIS.SystemUI.ITool CurrentTool { get; set; }
        ESRI.ArcGIS.Carto.IPageLayout PageLayout { get; set; }
        ESRI.ArcGIS.Carto.IActiveView ActiveView { get; }
        ESRI.ArcGIS.Geometry.IEnvelope Extent { get; set; }
        ESRI.ArcGIS.Geometry.IEnvelope FullExtent { get; set; }
        ESRI.ArcGIS.Carto.IPage Page { get; }
        ESRI.ArcGIS.Carto.IGraphicsContainer GraphicsContainer { get; }
        ESRI.ArcGIS.Output.IPrinter Printer { get; set; }
        ESRI.ArcGIS.esriSystem.ITrackCancel TrackCancel { get; set; }
        bool OleDropEnabled { get; set; }
        object CustomProperty { get; set; }
        string DocumentFilename { get; set; }
        object Object { get; }
        int KeyIntercept { get; set; }
        bool AutoMouseWheel { get; set; }
        bool AutoKeyboardScrolling { get; set; }
        ESRI.ArcGIS.Geometry.IEnvelope TrackRectangle();
        void AddElement(ESRI.ArcGIS.Carto.IElement pElement, object geometry, object symbology, object name, int zOrder);
        ESRI.ArcGIS.Carto.IElement LocateFrontElement(double pageX, double pageY, double tolerance);
        ESRI.ArcGIS.Carto.IElement FindElementByName(string name, int occurence);
        void LoadMxFile(string fileName, object password);
        bool CheckMxFile(string fileName);
        void ZoomToWholePage();
        short get_PrinterPageCount(double overlap);
        void Refresh(ESRI.ArcGIS.Carto.esriViewDrawPhase phase, object layerOrElement, object envelope);
        void FromPagePoint(ESRI.ArcGIS.Geometry.IPoint pt, ref int x, ref int y);
        ESRI.ArcGIS.Geometry.IPoint ToPagePoint(int x, int y);
        void SuppressResizeDrawing(bool suppressResize, int resizeHWnd);
        void AboutBox();
        void PrintPageLayout(short startPage, short endPage, double overlap);
        void Pan();
        void CenterAt(ESRI.ArcGIS.Geometry.IPoint centerPoint);
    }

    /// <summary>Stands in for the Engine control interface IToolbarControlDefault: the members the AxHost wrappers forward to.</summary>
    public interface IToolbarControlDefault
    {
        esriControlsBorderStyle BorderStyle { get; set; }
        bool Enabled { get; set; }
        esriControlsAppearance Appearance { get; set; }
        esriControlsMousePointer MousePointer { get; set; }
        stdole.IPictureDisp MouseIcon { get; set; }
        int hWnd { get; }
        int Count { get; }
        object Buddy { get; }
        ESRI.ArcGIS.SystemUI.ITool CurrentTool { get; set; }
        bool ToolTips { get; set; }
        esriControlsAppearance ItemAppearance { get; set; }
        int UpdateInterval { get; set; }
        ICommandPool CommandPool { get; set; }
        esriToolbarTextAlignment TextAlignment { get; set; }
        bool LargeIcons { get; set; }
        bool Customize { get; set; }
        ESRI.ArcGIS.SystemUI.IOperationStack OperationStack { get; set; }
        object CustomProperty { get; set; }
        bool MenuTracking { get; set; }
        object Object { get; }
        int KeyIntercept { get; set; }
        int BackColor { get; set; }
        esriToolbarOrientation Orientation { get; set; }
        bool ThemedDrawing { get; set; }
        int FadeColor { get; set; }
        esriToolbarFillDirection FillDirection { get; set; }
        bool Transparent { get; set; }
        bool ShowHiddenItems { get; set; }
        int IconSize { get; set; }
        bool AlignLeft { get; set; }
        void LoadItems(ESRI.ArcGIS.esriSystem.IStream pStream);
        void SaveItems(ESRI.ArcGIS.esriSystem.IStream pStream);
        void MoveItem(int startIndex, int finalIndex);
        int HitTest(int x, int y, bool nearest);
        void GetItemRect(int index, ref int top, ref int left, ref int bottom, ref int right);
        void SetBuddyControl(object pToolbarBuddy);
        int AddMenuItem(object menu, int index, bool beginGroup, int groupSpacing);
        void AboutBox();
        int AddItem(object item, int subType, int index, bool beginGroup, int groupSpacing, ESRI.ArcGIS.SystemUI.esriCommandStyles style);
        void Remove(int index);
        void RemoveAll();
        IToolbarItem GetItem(int index);
        void Update(int index, bool fullUpdate);
        int Find(object item);
        int AddToolbarDef(object toolbarDef, int startIndex, bool group, int groupSpacing, ESRI.ArcGIS.SystemUI.esriCommandStyles style);
    }

    /// <summary>Stands in for the Engine control interface ITOCControlDefault: the members the AxHost wrappers forward to.</summary>
    public interface ITOCControlDefault
    {
        bool Enabled { get; set; }
        int hWnd { get; }
        ESRI.ArcGIS.Controls.esriControlsMousePointer MousePointer { get; set; }
        stdole.IPictureDisp MouseIcon { get; set; }
        ESRI.ArcGIS.Controls.esriControlsAppearance Appearance { get; set; }
        ESRI.ArcGIS.Controls.esriControlsBorderStyle BorderStyle { get; set; }
        ESRI.ArcGIS.Carto.IActiveView ActiveView { get; }
        object Buddy { get; }
        ESRI.ArcGIS.Controls.esriTOCControlEdit LayerVisibilityEdit { get; set; }
        ESRI.ArcGIS.Controls.esriTOCControlEdit LabelEdit { get; set; }
        object CustomProperty { get; set; }
        object Object { get; }
        int KeyIntercept { get; set; }
        bool EnableLayerDragDrop { get; set; }
        void AboutBox();
        void HitTest(int x, int y, ref ESRI.ArcGIS.Controls.esriTOCControlItem itemType, ref ESRI.ArcGIS.Carto.IBasicMap basicMap, ref ESRI.ArcGIS.Carto.ILayer layer, ref object unk, ref object data);
        void Update();
        void SetActiveView(ESRI.ArcGIS.Carto.IActiveView activeView);
        void SetBuddyControl(object pTOCBuddy);
        void GetSelectedItem(ref ESRI.ArcGIS.Controls.esriTOCControlItem itemType, ref ESRI.ArcGIS.Carto.IBasicMap basicMap, ref ESRI.ArcGIS.Carto.ILayer layer, ref object unk, ref object data);
        void SelectItem(object unk, object data);
    }

    /// <summary>Stands in for the Engine control interface IGlobeControlDefault: the members the AxHost wrappers forward to.</summary>
    public interface IGlobeControlDefault
    {
        int BackColor { get; set; }
        esriControlsBorderStyle BorderStyle { get; set; }
        bool Enabled { get; set; }
        esriControlsAppearance Appearance { get; set; }
        esriControlsMousePointer MousePointer { get; set; }
        stdole.IPictureDisp MouseIcon { get; set; }
        int hWnd { get; }
        ESRI.ArcGIS.GlobeCore.IGlobe Globe { get; }
        ESRI.ArcGIS.GlobeCore.IGlobeDisplay GlobeDisplay { get; set; }
        ESRI.ArcGIS.GlobeCore.IGlobeViewer GlobeViewer { get; }
        ESRI.ArcGIS.GlobeCore.IGlobeCamera GlobeCamera { get; set; }
        ESRI.ArcGIS.SystemUI.ITool CurrentTool { get; set; }
        bool Navigate { get; set; }
        object CustomProperty { get; set; }
        string DocumentFilename { get; set; }
        object Object { get; }
        bool OverrideBackColor { get; set; }
        ESRI.ArcGIS.GlobeCore.esriGlobeTipsType ShowGlobeTips { get; set; }
        ESRI.ArcGIS.SystemUI.esriTipStyle TipStyle { get; set; }
        int TipDelay { get; set; }
        int KeyIntercept { get; set; }
        void AboutBox();
        void Load3dFile(string fileName);
        bool Check3dFile(string fileName);
    }

    /// <summary>Stands in for the Engine control interface ISceneControlDefault: the members the AxHost wrappers forward to.</summary>
    public interface ISceneControlDefault
    {
        int BackColor { get; set; }
        ESRI.ArcGIS.Controls.esriControlsBorderStyle BorderStyle { get; set; }
        bool Enabled { get; set; }
        ESRI.ArcGIS.Controls.esriControlsAppearance Appearance { get; set; }
        ESRI.ArcGIS.Controls.esriControlsMousePointer MousePointer { get; set; }
        IPictureDisp MouseIcon { get; set; }
        int hWnd { get; }
        ESRI.ArcGIS.Analyst3D.IScene Scene { get; }
        ESRI.ArcGIS.Analyst3D.ISceneGraph SceneGraph { get; set; }
        ESRI.ArcGIS.Analyst3D.ISceneViewer SceneViewer { get; }
        ESRI.ArcGIS.Analyst3D.ICamera Camera { get; set; }
        ESRI.ArcGIS.SystemUI.ITool CurrentTool { get; set; }
        bool Navigate { get; set; }
        object CustomProperty { get; set; }
        string DocumentFilename { get; set; }
        object Object { get; }
        bool OverrideBackColor { get; set; }
        bool ShowSceneTips { get; set; }
        ESRI.ArcGIS.SystemUI.esriTipStyle TipStyle { get; set; }
        int TipDelay { get; set; }
        int KeyIntercept { get; set; }
        void AboutBox();
        void LoadSxFile(string sxPath);
        bool CheckSxFile(string fileName);
    }

    /// <summary>Stands in for the Engine control interface ISymbologyControlDefault: the members the AxHost wrappers forward to.</summary>
    public interface ISymbologyControlDefault
    {
        int BackColor { get; set; }
        ESRI.ArcGIS.Controls.esriControlsMousePointer MousePointer { get; set; }
        stdole.IPictureDisp MouseIcon { get; set; }
        ESRI.ArcGIS.Controls.esriControlsBorderStyle BorderStyle { get; set; }
        bool Enabled { get; set; }
        ESRI.ArcGIS.Controls.esriControlsAppearance Appearance { get; set; }
        int hWnd { get; }
        ESRI.ArcGIS.Controls.esriSymbologyStyleClass StyleClass { get; set; }
        ESRI.ArcGIS.Controls.esriSymbologyDisplayStyle DisplayStyle { get; set; }
        int KeyIntercept { get; set; }
        object CustomProperty { get; set; }
        bool ShowContextMenu { get; set; }
        object Object { get; }
        void AboutBox();
        ESRI.ArcGIS.Display.IStyleGalleryItem HitTest(int x, int y);
        void LoadStyleFile(string fileName);
        void LoadDesktopStyleFile(string fileName);
        ISymbologyStyleClass GetStyleClass(esriSymbologyStyleClass styleClass);
        void RemoveFile(string fileName);
        void Clear();
    }

    /// <summary>Stands in for the Engine control interface IMapControlDefault: the members the AxHost wrappers forward to.</summary>
    public interface IMapControlDefault
    {
        int hWnd { get; }
        int BackColor { get; set; }
        ESRI.ArcGIS.Controls.esriControlsMousePointer MousePointer { get; set; }
        stdole.IPictureDisp MouseIcon { get; set; }
        ESRI.ArcGIS.Controls.esriControlsBorderStyle BorderStyle { get; set; }
        bool Enabled { get; set; }
        ESRI.ArcGIS.Controls.esriControlsAppearance Appearance { get; set; }
        ESRI.ArcGIS.Carto.IMap Map { get; set; }
        ESRI.ArcGIS.Carto.IActiveView ActiveView { get; }
        int LayerCount { get; }
        ESRI.ArcGIS.Geometry.IEnvelope Extent { get; set; }
        ESRI.ArcGIS.Geometry.IEnvelope FullExtent { get; set; }
        bool ShowScrollbars { get; set; }
        ESRI.ArcGIS.Geometry.IGeometry VisibleRegion { set; }
        ESRI.ArcGIS.Geometry.ISpatialReference SpatialReference { get; set; }
        double ReferenceScale { get; set; }
        double MapScale { get; set; }
        ESRI.ArcGIS.SystemUI.ITool CurrentTool { get; set; }
        bool OleDropEnabled { get; set; }
        double Rotation { get; set; }
        ESRI.ArcGIS.esriSystem.esriUnits MapUnits { get; set; }
        ESRI.ArcGIS.esriSystem.ITrackCancel TrackCancel { get; set; }
        object CustomProperty { get; set; }
        string DocumentFilename { get; set; }
        string DocumentMap { get; set; }
        object Object { get; }
        bool ShowMapTips { get; set; }
        ESRI.ArcGIS.SystemUI.esriTipStyle TipStyle { get; set; }
        int TipDelay { get; set; }
        int KeyIntercept { get; set; }
        bool AutoMouseWheel { get; set; }
        bool AutoKeyboardScrolling { get; set; }
        void SuppressResizeDrawing(bool suppressResize, int resizeHWnd);
        void AddLayer(ESRI.ArcGIS.Carto.ILayer layer, int toIndex);
        void AddLayerFromFile(string lyrPath, int toIndex);
        void ClearLayers();
        void DeleteLayer(int index);
        void MoveLayerTo(int fromIndex, int toIndex);
        void LoadMxFile(string mxPath, object mapNameOrIndex, object password);
        void Refresh(ESRI.ArcGIS.Carto.esriViewDrawPhase phase, object layerOrElement, object envelope);
        void Pan();
        void CenterAt(ESRI.ArcGIS.Geometry.IPoint centerPoint);
        ESRI.ArcGIS.Geometry.IEnvelope TrackRectangle();
        ESRI.ArcGIS.Geometry.IGeometry TrackPolygon();
        ESRI.ArcGIS.Geometry.IGeometry TrackLine();
        ESRI.ArcGIS.Geometry.IGeometry TrackCircle();
        void DrawShape(ESRI.ArcGIS.Geometry.IGeometry shape, ref object symbol);
        void FlashShape(ESRI.ArcGIS.Geometry.IGeometry pShape, int nFlashes, int flashInterval, object symbol);
        void FromMapPoint(ESRI.ArcGIS.Geometry.IPoint pt, ref int x, ref int y);
        ESRI.ArcGIS.Geometry.IPoint ToMapPoint(int x, int y);
        void AddShapeFile(string path, string fileName);
        void DrawText(ESRI.ArcGIS.Geometry.IGeometry pGeometry, string text, ref object pSymbol);
        bool CheckMxFile(string fileName);
        ESRI.ArcGIS.esriSystem.IArray ReadMxMaps(string fileName, object password);
        void AboutBox();
        ESRI.ArcGIS.Carto.ILayer get_Layer(int index);
    }

    public interface IMapControlEvents2
    {
        void OnMouseDown(int button, int shift, int x, int y, double mapX, double mapY);
        void OnMouseUp(int button, int shift, int x, int y, double mapX, double mapY);
        void OnMouseMove(int button, int shift, int x, int y, double mapX, double mapY);
        void OnDoubleClick(int button, int shift, int x, int y, double mapX, double mapY);
        void OnSelectionChanged();
        void OnViewRefreshed(object activeView, int viewDrawPhase, object layerOrElement, object envelope);
        void OnBeforeScreenDraw(int hdc);
        void OnAfterScreenDraw(int hdc);
        void OnAfterDraw(object display, int viewDrawPhase);
        void OnExtentUpdated(object displayTransformation, bool sizeChanged, object newEnvelope);
        void OnFullExtentUpdated(object displayTransformation, object newEnvelope);
        void OnOleDrop(esriControlsDropAction dropAction, object dataObjectHelper, ref int effect, int button, int shift, int x, int y);
        void OnKeyDown(int keyCode, int shift);
        void OnKeyUp(int keyCode, int shift);
        void OnMapReplaced(object newMap);
    }

    public interface IPageLayoutControlEvents
    {
        void OnMouseDown(int button, int shift, int x, int y, double pageX, double pageY);
        void OnMouseUp(int button, int shift, int x, int y, double pageX, double pageY);
        void OnMouseMove(int button, int shift, int x, int y, double pageX, double pageY);
        void OnDoubleClick(int button, int shift, int x, int y, double pageX, double pageY);
        void OnKeyDown(int keyCode, int shift);
        void OnKeyUp(int keyCode, int shift);
        void OnOleDrop(esriControlsDropAction dropAction, object dataObjectHelper, ref int effect, int button, int shift, int x, int y);
        void OnViewRefreshed(object activeView, int viewDrawPhase, object layerOrElement, object envelope);
        void OnAfterDraw(object display, int viewDrawPhase);
        void OnExtentUpdated(object displayTransformation, bool sizeChanged, object newEnvelope);
        void OnFullExtentUpdated(object displayTransformation, object newEnvelope);
        void OnFocusMapChanged();
        void OnPageSizeChanged();
        void OnPageLayoutReplaced(object newPageLayout);
        void OnBeforeScreenDraw(int hdc);
        void OnAfterScreenDraw(int hdc);
    }

    public interface IGlobeControlEvents
    {
        void OnMouseDown(int button, int shift, int x, int y);
        void OnMouseUp(int button, int shift, int x, int y);
        void OnMouseMove(int button, int shift, int x, int y);
        void OnDoubleClick(int button, int shift, int x, int y);
        void OnKeyDown(int keyCode, int shift);
        void OnKeyUp(int keyCode, int shift);
        void OnGlobeReplaced(object newGlobe);
    }

    public interface ISceneControlEvents
    {
        void OnMouseDown(int button, int shift, int x, int y);
        void OnMouseUp(int button, int shift, int x, int y);
        void OnMouseMove(int button, int shift, int x, int y);
        void OnDoubleClick(int button, int shift, int x, int y);
        void OnKeyDown(int keyCode, int shift);
        void OnKeyUp(int keyCode, int shift);
        void OnSceneReplaced(object newScene);
    }

    public interface ISymbologyControlEvents
    {
        void OnMouseDown(int button, int shift, int x, int y);
        void OnMouseUp(int button, int shift, int x, int y);
        void OnMouseMove(int button, int shift, int x, int y);
        void OnDoubleClick(int button, int shift, int x, int y);
        void OnKeyDown(int keyCode, int shift);
        void OnKeyUp(int keyCode, int shift);
        void OnStyleClassChanged(object symbologyStyleClass);
        void OnItemSelected(object styleGalleryItem);
    }

    public interface ITOCControlEvents
    {
        void OnMouseDown(int button, int shift, int x, int y);
        void OnMouseUp(int button, int shift, int x, int y);
        void OnMouseMove(int button, int shift, int x, int y);
        void OnDoubleClick(int button, int shift, int x, int y);
        void OnKeyDown(int keyCode, int shift);
        void OnKeyUp(int keyCode, int shift);
        void OnBeginLabelEdit(int x, int y, ref bool canEdit);
        void OnEndLabelEdit(int x, int y, string newLabel, ref bool canEdit);
    }

    public interface IToolbarControlEvents
    {
        void OnMouseDown(int button, int shift, int x, int y);
        void OnMouseUp(int button, int shift, int x, int y);
        void OnMouseMove(int button, int shift, int x, int y);
        void OnDoubleClick(int button, int shift, int x, int y);
        void OnKeyDown(int keyCode, int shift);
        void OnKeyUp(int keyCode, int shift);
        void OnItemClick(int index);
        void OnBuddyChanged();
    }

    /// <summary>
    /// Only Count is declared here, so Count is the only member code can call through this type;
    /// the Engine's ICommandPool also has members such as AddCommand and Command for managing the
    /// commands a toolbar shares.
    /// </summary>
    public interface ICommandPool { int Count { get; } }
    /// <summary>
    /// Only Index is declared here, so toolbar code can read just an item's position; the Engine's
    /// IToolbarItem also has members such as Command, Style and BeginGroup that describe the item.
    /// </summary>
    public interface IToolbarItem { int Index { get; } }
    public partial interface ISymbologyStyleClass { esriSymbologyStyleClass StyleClass { get; } }

    public enum esriControlsBorderStyle { esriNoBorder = 0, esriBorder = 1 }
    public enum esriControlsAppearance { esriFlat = 0, esri3D = 1 }
    /// <summary>
    /// Only the default and arrow pointers (0 and 1) are declared here; the Engine enumeration also
    /// has other pointers, such as crosshair, hourglass and custom. Code that names any of those
    /// fails to compile against this stub.
    /// </summary>
    public enum esriControlsMousePointer { esriPointerDefault = 0, esriPointerArrow = 1 }
    public enum esriControlsDropAction { esriDropEnter = 0, esriDropOver = 1, esriDropLeave = 2, esriDropped = 3 }
    public enum esriTOCControlEdit { esriTOCControlAutomatic = 0, esriTOCControlManual = 1 }
    public enum esriTOCControlItem { esriTOCControlItemNone = 0, esriTOCControlItemMap = 1, esriTOCControlItemLayer = 2, esriTOCControlItemHeading = 3, esriTOCControlItemLegendClass = 4 }
    public enum esriToolbarTextAlignment { esriToolbarTextRight = 0, esriToolbarTextBelow = 1 }
    public enum esriToolbarOrientation { esriToolbarOrientationHorizontal = 0, esriToolbarOrientationVertical = 1 }
    public enum esriToolbarFillDirection { esriToolbarFillHorizontal = 0, esriToolbarFillVertical = 1 }
    /// <summary>
    /// Only four style classes are declared here; the Engine enumeration also has others, such as
    /// text symbols, north arrows and scale bars. A style class outside these four cannot be named
    /// against this stub.
    /// </summary>
    public enum esriSymbologyStyleClass { esriStyleClassMarkerSymbols = 0, esriStyleClassLineSymbols = 1, esriStyleClassFillSymbols = 2, esriStyleClassColorRamps = 3 }
    public enum esriSymbologyDisplayStyle { esriDisplayStyleIcon = 0, esriDisplayStyleList = 1, esriDisplayStyleReport = 2 }
}
