// Stand-in for the native App layer of MelneRel (the lost C++ half of the mixed-mode program):
// the unmanaged structs, enums and STL layouts that the managed code reaches through pointers.
// Instances live in unmanaged memory (NativeHeap); their managed data sits in the Engine tables.
// Only the members the project's code uses exist; their bodies hand on to Engine (stubs/Engine.cs).
using System;
using System.Runtime.InteropServices;

public enum T_RSAppTypeRun { rsAppRunStandalone = 0, rsAppRunWithUI = 1, rsAppRunWithoutUI = 2, rs_apInternal = 3 }

public enum T_RSTypeUserInteface { rs_uiStandard = 0, rs_uiIndependentDX = 1 }

public enum T_RSAppTypeView
{
    RS_AS_NEW_CONN, RS_AS_SHELL, RS_AS_FORM, RS_AS_INFO, RS_AS_PROJ_MGR,
    RS_AS_MULT_VIEW, RS_AS_PREFER, RS_AS_GRID, RS_AS_UNITS, RS_AS_ACTION, RS_AS_2D, RS_AS_3D, RS_AS_REPORT
}

/// One enum of the native headers, written by the files under several names.
public enum T_TypeSelectedInExplorer
{
    TSIE_APPROOT = 0, _TSIE_NONE = 0,
    TSIE_PROJECTROOT = 1, typeProject = 1, _TSIE_OneConn = 1,
    TSIE_GROUP = 2, etSeSubGroup = 2, _TSIE_Package = 2,
    TSIE_CONNECTION = 3, etSeConn = 3,
    TSIE_MEMBER = 4,
    _TSIE_Prefix = 5,
    _TSIE_PrefPackage = 6
}

public enum T_Event_Kernel { }

public enum T_TypeViewSceneDesc
{
    SV_STANDARD_SCENE_VIEW_3d, SV_STANDARD_SCENE_TOP_2d, SV_STANDARD_SCENE_BOTTOM_2d, SV_STANDARD_SCENE_FRONT_2d,
    SV_STANDARD_SCENE_BACK_2d, SV_STANDARD_SCENE_VIEW_2d, SV_DETAILED_CALCULATION_PRINT_SCENE,
    SV_COMMON_SCENE_MEMBER_RESISTANCE_SUMMARY_PRINT_3d, SV_COMPONENTS_SUMMARY_PRINT_SCENE, SV_COMMON_SCENE_DETAILS_PRINT_SCENE
}

public enum T_ActiveViewIndex { __AVI_3D_VIEW = 0, __AVI_2D_VIEW = 1, __AVI_REPORT = 2 }

public enum CalcConnResultValue { eRadSuccess = 0, eRadFailed = 1 }

public struct AppParams { byte _unused; }
public struct Notifier { byte _unused; }
public struct DrawingSetting { byte _unused; }
public struct AppEventManagerObject { byte _unused; }
public struct KernelEventParam { byte _unused; }
public struct HWND__ { byte _unused; }
public struct HINSTANCE__ { byte _unused; }
public struct HRSRC__ { byte _unused; }
/// The renderers' devices (stubs/Drawing.cs): the panel gives them its graphics and asks what a click hits.
public unsafe struct GLib_Device
{
    byte _unused;
    public void SetTarget(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, int selected) { fixed (GLib_Device* self = &this) Drawing.Target(self, graphics, bounds, selected); }
    public int HitTest(int x, int y) { fixed (GLib_Device* self = &this) return ((GdiCanvas)Drawing.Device(self)).HitTest(x, y); }
}

public unsafe struct GL2D_Device
{
    byte _unused;
    public void SetTarget(System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds, int selected) { fixed (GL2D_Device* self = &this) Drawing.Target(self, graphics, bounds, selected); }
    /// Writes what a DXF device has drawn; false when the file cannot be written.
    public bool SaveDxf(string path) { fixed (GL2D_Device* self = &this) return ((DxfCanvas)Drawing.Device(self)).Save(path); }
    /// The part of the target the next scene goes to.
    public void SetViewport(System.Drawing.Rectangle bounds) { fixed (GL2D_Device* self = &this) ((GdiCanvas)Drawing.Device(self)).Bounds = bounds; }
    public int HitTest(int x, int y) { fixed (GL2D_Device* self = &this) return ((GdiCanvas)Drawing.Device(self)).HitTest(x, y); }
}

/// The report renderer: a report scene of a connection as HTML (stubs/Report.cs).
public unsafe struct HTML_Device
{
    byte _unused;
    public string GetHtml(AppControllerViewReport* view, int scene, AppConnController* conn) { return Report.Html(Engine.Conn(conn), scene); }
}
/// A message packet: a 16-byte header with the total size at +4 (as Module1.Runtime.cs's SetCopyDataSize writes it), then the data.
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct CopyData { [FieldOffset(4)] public int Size; }
public struct AppControllerAppendProject { byte _unused; }
/// MelneRel's reply to DALDEVAN.
public unsafe struct ExchangeResponseStruct
{
    public int isError;
    public int isBusy;
    public int isFinal;
    public int statusUpdate;
    public fixed sbyte message[260];
}

/// DALDEVAN's request at the offsets DALDEVAN writes it.
[StructLayout(LayoutKind.Explicit, Size = 312)]
public unsafe struct ExchangeRequestStruct
{
    [FieldOffset(0)] public fixed sbyte rcFile[260];
    [FieldOffset(260)] public fixed sbyte memberGUID[40];
    [FieldOffset(300)] public int memberEnd;
    [FieldOffset(304)] public int runInBackground;
    [FieldOffset(308)] public int solve;
}

/// The solution options of the current project as the explorer hands them to the report: code version
/// 2 for AISC 14th and 1 for 13th, method 1 for LRFD and 2 for ASD (after DesignCodes: ASD_14, LRFD_14, ASD_13, LRFD_13).
public unsafe struct AppRunOptions
{
    byte _unused;
    static StruProjectCalcParams Params { get { ProjectData p = Engine.CurrentProject; return p == null ? default(StruProjectCalcParams) : p.CalcParams->Params; } }
    public int designCodeVersion { get { return Params.DesignCode < 2 ? 2 : 1; } }
    public int designMethod { get { return Params.DesignCode % 2 == 1 ? 1 : 2; } }
    public int boltAnalysisSelect { get { return Params.BoltMethod; } }
    public int weldAnalysisSelect { get { return Params.WeldMethod; } }
    public bool boltHoleDeform { get { return Params.HoleDeformation; } }
    public bool checkFillerMatching { get { return Params.FillerMatching; } }
    public bool checkRotationalDuct { get { return Params.BoltDuctility; } }
}

public struct RSFormatString_HTML
{
    public int align;
    public int style;
    public int color;
}

public struct StruUndoRedoInfo
{
    public std.basic_string Type;
}

public struct RSBazaFileInfo
{
    public std.basic_string cbFilename;
    public std.basic_string szTitle;
}

/// Application preferences; FormPlotOptions writes the view options at +76..+88.
[StructLayout(LayoutKind.Explicit, Size = 92)]
public struct StruAppPreferences
{
    [FieldOffset(0)] public byte ExpertMode;
    [FieldOffset(1)] public byte OpenGlobal;
    [FieldOffset(2)] public byte SelectConn;
    [FieldOffset(3)] public byte UseFractions;
    [FieldOffset(4)] public int DecimalsInGrid;
    [FieldOffset(8)] public int DecimalsInView;
    [FieldOffset(12)] public int LogoType;
    [FieldOffset(76)] public bool Projection3D;
    [FieldOffset(77)] public bool Highlight3D;
    [FieldOffset(78)] public bool Rotate3D;
    [FieldOffset(80)] public int ViewMode3D;
    [FieldOffset(84)] public bool Highlight2D;
    [FieldOffset(85)] public bool ShowGrid2D;
    [FieldOffset(88)] public int Grid2D;
}

/// Result of a connection (or group) calculation; IsCalcSuccessful reads +12, +16 and +17.
[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct CalcConnResult
{
    public const int rcCalcOk = 0;
    public const int rsSysOk = 0;
    [FieldOffset(0)] public int mCalcMode;
    [FieldOffset(4)] public int mSystemMode;
    [FieldOffset(8)] public int IsCalculated;
    [FieldOffset(12)] public int PassStatus;
    [FieldOffset(16)] public byte BearChkStatus;
    [FieldOffset(17)] public byte BearPassed;
    [FieldOffset(20)] public CalcConnResultValue CalcResult;
    [FieldOffset(24)] public int isConnectionCalcResultsValid;
    [FieldOffset(28)] public int maxResLC;
    [FieldOffset(32)] public double maxResUC;
}

public struct AppConnList
{
    public std.IntVector mList;
}

public struct AppGroupHeader
{
    public std.IntVector _arrConnIndex;
}

/// A group of connections with its own calculation result.
[StructLayout(LayoutKind.Explicit, Size = 168)]
public struct AppConnControllerGroupBase
{
    [FieldOffset(0)] public AppConnList mActions;
    [FieldOffset(16)] public std.IntVector _imgPhotoArray;
    [FieldOffset(32)] public AppGroupHeader header;
    [FieldOffset(48)] public std.basic_string Name;
    [FieldOffset(120)] public CalcConnResult result;
}

public unsafe struct AppConnController
{
    public int connId;
    public AppConnControllerGroupBase* Parent;
    public AppConnInfo* Info;
    public CalcConnResult result;

    public bool IsModified() { fixed (AppConnController* self = &this) return Engine.Conn(self).Modified; }

    public CalcConnResult* GetCachedCalcResult() { fixed (AppConnController* self = &this) return self->result.IsCalculated != 0 ? &self->result : null; }
}

/// The grid's view of the selected connection.
public unsafe struct Connection
{
    public int ID() { fixed (Connection* self = &this) return ((AppConnController*)self)->connId; }
}

public unsafe struct AppSelectedConn
{
    public int _connIndex;
    public AppGroupHeader* _pGroupHeader;
    public AppConnControllerGroupBase* pConnGroup;
}

public struct AppProjectDesc
{
    public std.basic_string Title;
    public std.basic_string Number;
    public std.basic_string Designer;
    public std.basic_string Company;
    public std.basic_string Notes;
}

public unsafe struct AppProject
{
    public int formatVersion;

    public int GetSize() { fixed (AppProject* self = &this) return Engine.Project(self).Groups.Count; }

    public AppConnControllerGroupBase* GetElementAt(int index) { fixed (AppProject* self = &this) return Engine.Project(self).Groups[index].Handle; }

    public int FormatVersion() { return formatVersion; }
}

public unsafe struct AppMain
{
    public T_RSAppTypeRun mAppMode;
    public T_RSTypeUserInteface mUserInteface;
    public int mCurrentProjectIndex;

    public AppProject* GetProjectAt(int index) { return Engine.ProjectAt(index); }

    public AppControllerViewBase* AddController(T_RSAppTypeView viewType) { return Engine.AddController(viewType); }
}

public struct AppControllerViewBase { public T_RSAppTypeView viewType; }
/// The new-connection controller; SelectedInfo is the type chosen for the next connection.
public unsafe struct AppControllerViewNewConn { public T_RSAppTypeView viewType; public AppConnInfo* SelectedInfo; }

/// A connection type of the library (stubs/ConnectionTypes.cs).
public struct AppConnInfo { public int index; }
public struct AppControllerViewForm { public T_RSAppTypeView viewType; }
public struct AppControllerViewInfo { public T_RSAppTypeView viewType; }
public struct AppControllerViewPreferences { public T_RSAppTypeView viewType; }
public struct AppControllerViewUnits { public T_RSAppTypeView viewType; }
public struct AppControllerViewAction { public T_RSAppTypeView viewType; }
public struct AppControllerView3D { public T_RSAppTypeView viewType; }
/// The 2D view; it keeps which layers (bolts, dimensions) are shown.
public struct AppControllerView2D
{
    public T_RSAppTypeView viewType;
    public void SetLayerVisible(int layerCode, bool visible) { if (visible) Drawing.HiddenLayers.Remove(layerCode); else Drawing.HiddenLayers.Add(layerCode); }
}
public struct AppControllerViewReport { public T_RSAppTypeView viewType; }

public unsafe struct AppControllerViewAccessibleAction
{
    public T_RSAppTypeView viewType;

    public int GetActiveConnectionView() { return Engine.ActiveConnectionView(); }
    public bool get_IsModified() { ProjectData p = Engine.CurrentProject; return p != null && p.Modified; }
    public bool get_CanUndo() { fixed (AppControllerViewAccessibleAction* self = &this) return Module1.CanUndo(self); }
    public bool get_CanRedo() { fixed (AppControllerViewAccessibleAction* self = &this) return Module1.CanRedo(self); }
    public StruUndoRedoInfo* get_UndoInfo() { fixed (AppControllerViewAccessibleAction* self = &this) return Module1.GetUndoInfo(self); }
    public StruUndoRedoInfo* get_RedoInfo() { fixed (AppControllerViewAccessibleAction* self = &this) return Module1.GetRedoInfo(self); }
    public bool get_IsConnectionExist() { return Engine.Selection.Conn != null; }
    public bool SaveConnectionDefaults() { return Engine.SaveConnectionDefaults(); }
}

public unsafe struct AppControllerViewExplorer
{
    public T_RSAppTypeView viewType;
    public AppRunOptions runOptions;

    public T_TypeSelectedInExplorer SelectedInExplorer { get { return Engine.Selection.Type; } }
    public T_TypeSelectedInExplorer GetTypeSelected() { return Engine.Selection.Type; }
    public AppConnController* get_SeConn() { return Engine.Selection.Conn != null ? Engine.Selection.Conn.Handle : null; }
    public AppSelectedConn* get_SeSubGroup() { return Engine.SelectedConns(); }
    public AppConnController* GetConnController() { return get_SeConn(); }
    public int GetConnCount() { ProjectData p = Engine.CurrentProject; return p == null ? 0 : p.ConnCount; }
}

public unsafe struct AppControllerViewMultiView
{
    public T_RSAppTypeView viewType;
    public AppControllerViewExplorer* _explorer;

    public void DisplayConnectionCalcResult(AppConnController* conn, bool show) { Engine.SetActiveConnectionView(conn, (int)ActiveConnection.FuncAppConnViewCode.FuncViewCodeCalc); }
    public AppSelectedConn* GetSelectedConn() { return Engine.SelectedConns(); }
    public AppConnControllerGroupBase* GetActiveLoader() { return null; }
    public AppConnController* GetActiveConnection() { return _explorer->get_SeConn(); }
    public void Recalculate(AppConnController* conn, bool force) { Engine.Calculate(Engine.Conn(conn), force); }
}

public unsafe struct AppControllerViewGrid
{
    public T_RSAppTypeView viewType;

    public T_TypeSelectedInExplorer SelectedInExplorer() { return Engine.Selection.Type; }
    public Connection* GetSelectedConnection() { return Engine.Selection.Conn != null ? (Connection*)Engine.Selection.Conn.Handle : null; }
    public int GetSelectedCombinationIndex() { ProjectData p = Engine.CurrentProject; return p == null ? 0 : p.ActiveCombination; }
    public void SetSelectedCombinationIndex(int index) { ProjectData p = Engine.CurrentProject; if (p != null) p.ActiveCombination = index; }
    public AppProject* GetHostingProject() { ProjectData p = Engine.CurrentProject; return p == null ? null : p.Handle; }
}

/// The unit of a kind of quantity in the current unit system: a value kept in the base unit times Factor.
public struct StruUnitInfo
{
    public std.basic_string Quantity;
    public std.basic_string Name;
    public double Factor;
}

/// The grid's items for the selection (stubs/GridItems.cs), with the write of an item's value.
public unsafe struct RSGridItemList_Intf
{
    public int GetCount() { return GridItems.Rows.Count; }
    public std.basic_string* GetCategory(int index, std.basic_string* text) { return Module1.Text(text, GridItems.Rows[index].Category); }
    public std.basic_string* GetName(int index, std.basic_string* text) { return Module1.Text(text, GridItems.Rows[index].Name); }
    public std.basic_string* GetValue(int index, std.basic_string* text) { return Module1.Text(text, GridItems.Value(GridItems.Rows[index])); }
    /// The kind of quantity ("in", "kip", "kip-ft") of a number, or "" for a plain number.
    public std.basic_string* GetUnit(int index, std.basic_string* text) { return Module1.Text(text, GridItems.Rows[index].Unit); }
    /// The choices of a list, separated by ';', or the shape type of a section.
    public std.basic_string* GetValues(int index, std.basic_string* text) { return Module1.Text(text, GridItems.Rows[index].Values); }
    public InputKind GetKind(int index) { return GridItems.Rows[index].Kind; }
    /// The load combination of a load, or -1.
    public int GetTab(int index) { return GridItems.Rows[index].Tab; }
    public bool SetValue(int index, RSGridItemValue* value) { return GridItems.Write(GridItems.Rows[index], MelneRel.Common.StringUtil.StdToCli(&value->Text)); }
}

/// A value for a grid item; a number in its base unit.
public struct RSGridItemValue
{
    public std.basic_string Text;
}

public struct ValidateGridItemResult
{
    public bool IsValid;
    public std.basic_string Message;
}

public struct BazaDbObject { byte _unused; }

/// Main dimensions of a section, in inches.
public struct RSWShapeData
{
    public double d;
    public double bf;
    public double tw;
    public double tf;
}

/// The solution options of a project (the enums of ConnectionViewEnums.cs).
public struct StruProjectCalcParams
{
    public int DesignCode;
    public int BoltMethod;
    public int WeldMethod;
    public bool HoleDeformation;
    public bool FillerMatching;
    public bool BoltDuctility;
}

public struct AppProjectCalcParams
{
    public StruProjectCalcParams Params;
}

public struct ManagerUndoRedo { byte _unused; }
public struct UndoRedo_Item_ProjectDesc { byte _unused; }
public struct UndoRedo_Item_ProjectCalcParams { byte _unused; }

/// A connection's report (Module1.GetReport): the source of its printed limit states.
public unsafe struct AppConnReport { public AppConnController* Connection; }

/// One limit state of the printed report; its text and unity check come from GetEquationText/GetEquationValue.
public unsafe struct ConnEquation
{
    public std.basic_string Name;
    public AppConnController* Connection;
    public int Index;
}

/// The limit states of one load combination of a connection (FillCalcDataSource).
public unsafe struct ReportCalcDataSource
{
    public int Combination;
    public int Count;
    public ConnEquation* Equations;
}

/// A line of the members and components reports: what, its value, and its details.
public struct ListReportItem
{
    public std.basic_string Title;
    public std.basic_string Value;
    public std.basic_string Detail;
}

/// The members (sections) and components (bolts, welds, plates) of Connection, filled by ConstructMemberDataSource.
public unsafe struct ReportMemberDataSource
{
    public AppConnController* Connection;
    public int MemberCount, FastenerCount, WeldCount, PlateCount;
    public ListReportItem* Members, Fasteners, Welds, Plates;
}

/// A scene of a view: a 2D view, a 3D camera or a report section.
public struct ViewSceneDesc
{
    public std.basic_string Title;
    public T_TypeViewSceneDesc Type;
}

/// One load combination of the project.
public struct StruLoadComb
{
    public int id;
    public std.basic_string name;
}

namespace std
{
    /// std::vector of StruLoadComb pointers.
    public unsafe struct LoadCombVector
    {
        public StruLoadComb** _first;
        public StruLoadComb** _last;
        public StruLoadComb** _end;
    }

    /// std::vector layout as the managed code reads it: (_assign - _data) >> 2 is the element count.
    public struct IntVector
    {
        public int _data;
        public int _assign;
        public int _end;

        public void SetCount(int count) { _data = 0; _assign = count * 4; _end = _assign; }
    }

    /// std::vector<std::string> as the unit controller hands it (freed as a StringVector).
    public unsafe struct of
    {
        public basic_string* _first;
        public basic_string* _last;
        public basic_string* _end;
    }

    /// std::vector<std::string>: the strings from _first to _last.
    public unsafe struct StringVector
    {
        public basic_string* _first;
        public basic_string* _last;
        public basic_string* _end;

        public static void Free(StringVector* v)
        {
            for (basic_string* s = v->_first; s < v->_last; s++)
                basic_string.Free(s);
            Marshal.FreeHGlobal((IntPtr)v->_first);
            v->_first = v->_last = v->_end = null;
        }
    }

    /// std::string (MSVC layout): 16-byte buffer or heap pointer at +0, size at +16, capacity at +20.
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public unsafe struct basic_string
    {
        [FieldOffset(0)] public fixed sbyte _buf[16];
        [FieldOffset(0)] public sbyte* _ptr;
        [FieldOffset(16)] public int _size;
        [FieldOffset(20)] public int _capacity;

        public static void Assign(basic_string* s, string value)
        {
            byte[] bytes = System.Text.Encoding.Default.GetBytes(value ?? "");
            if (s->_capacity >= 16 && s->_ptr != null)
                Marshal.FreeHGlobal((IntPtr)s->_ptr);
            sbyte* dest;
            if (bytes.Length < 16)
            {
                s->_capacity = 15;
                dest = s->_buf;
            }
            else
            {
                s->_capacity = bytes.Length;
                s->_ptr = (sbyte*)Marshal.AllocHGlobal(bytes.Length + 1);
                dest = s->_ptr;
            }
            Marshal.Copy(bytes, 0, (IntPtr)dest, bytes.Length);
            dest[bytes.Length] = 0;
            s->_size = bytes.Length;
        }

        public static void Free(basic_string* s)
        {
            if (s->_capacity >= 16 && s->_ptr != null)
                Marshal.FreeHGlobal((IntPtr)s->_ptr);
            s->_ptr = null;
            s->_size = 0;
            s->_capacity = 15;
        }
    }
}

namespace ActiveConnection
{
    public enum FuncAppConnViewCode { FuncViewCode3D = 0, FuncViewCode2D = 1, FuncViewCodeCalc = 2 }

    public enum FuncAppCamera3DCode { FuncCameraCodeIso, FuncCameraCodePlan, FuncCameraCodeLeft, FuncCameraCodeFront, FuncCameraCodeRight }

    public enum FuncAppLayerCode { FuncLayerCodeBolts, FuncLayerCodeDimnen }
}

namespace msclr.interop
{
    /// Base of the C++/CLI marshalling context nodes.
    public abstract class context_node_base
    {
    }
}
