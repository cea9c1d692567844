// Stand-in for the native App layer of MelneRel: the managed model behind the native handles
// (projects, groups, connections, the explorer selection, the controllers). Every handle is a
// zeroed block of unmanaged memory that never moves; its managed data is kept here, keyed by it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal static unsafe class NativeHeap
{
    public static T* Alloc<T>() where T : unmanaged
    {
        return (T*)Alloc(sizeof(T));
    }

    public static void* Alloc(int size)
    {
        IntPtr block = Marshal.AllocHGlobal(size);
        byte* bytes = (byte*)block;
        for (int i = 0; i < size; i++)
            bytes[i] = 0;
        return (void*)block;
    }
}

internal unsafe class ConnData
{
    public AppConnController* Handle;
    public GroupData Group;
    public string TypeName = "";
    public string Name = "";
    public bool Modified;
    public int ActiveView;
    public Dictionary<string, string> Inputs = new Dictionary<string, string>();
    /// The limit states of the last solve.
    public List<LimitState> Checks;
    public AppConnReport* Report;
    /// The DALDEVAN member (GUID) and member end the connection designs, or "" and -1.
    public string MemberGUID = "";
    public int MemberEnd = -1;
}

internal unsafe class GroupData
{
    public AppConnControllerGroupBase* Handle;
    public ProjectData Project;
    public List<ConnData> Conns = new List<ConnData>();
}

internal unsafe class ProjectData
{
    public AppProject* Handle;
    public string Path = "";
    public bool Modified;
    public AppProjectDesc* Desc = NativeHeap.Alloc<AppProjectDesc>();
    public AppProjectCalcParams* CalcParams = NativeHeap.Alloc<AppProjectCalcParams>();
    public int ActiveCombination;
    public List<string> LoadCombinations = new List<string>();
    public List<GroupData> Groups = new List<GroupData>();

    public int ConnCount
    {
        get
        {
            int count = 0;
            foreach (GroupData group in Groups)
                count += group.Conns.Count;
            return count;
        }
    }
}

/// What the explorer has selected: nothing, the project, a group or a connection.
internal class SelectionData
{
    public T_TypeSelectedInExplorer Type = T_TypeSelectedInExplorer.TSIE_APPROOT;
    public GroupData Group;
    public ConnData Conn;
}

internal static unsafe class Engine
{
    static readonly Dictionary<IntPtr, object> _objects = new Dictionary<IntPtr, object>();
    static readonly List<ProjectData> _projects = new List<ProjectData>();
    static AppMain* _main;
    static AppSelectedConn* _selectedConns;
    static AppControllerViewExplorer* _explorer;
    static int _nextConnId = 1;

    public static SelectionData Selection = new SelectionData();

    public static AppMain* Main { get { return _main; } set { _main = value; } }

    public static ProjectData Project(AppProject* handle) { return (ProjectData)_objects[(IntPtr)handle]; }

    public static GroupData Group(AppConnControllerGroupBase* handle) { return (GroupData)_objects[(IntPtr)handle]; }

    public static ConnData Conn(AppConnController* handle) { return handle == null ? null : (ConnData)_objects[(IntPtr)handle]; }

    public static ProjectData CurrentProject
    {
        get
        {
            if (_main == null || _main->mCurrentProjectIndex < 0 || _main->mCurrentProjectIndex >= _projects.Count)
                return null;
            return _projects[_main->mCurrentProjectIndex];
        }
    }

    public static AppProject* ProjectAt(int index)
    {
        return index >= 0 && index < _projects.Count ? _projects[index].Handle : null;
    }

    public static AppControllerViewBase* AddController(T_RSAppTypeView viewType)
    {
        AppControllerViewBase* ctrl = (AppControllerViewBase*)NativeHeap.Alloc(Math.Max(sizeof(AppControllerViewNewConn), Math.Max(sizeof(AppControllerViewExplorer), sizeof(AppControllerViewMultiView))));
        ctrl->viewType = viewType;
        if (viewType == T_RSAppTypeView.RS_AS_PROJ_MGR && _explorer == null)
            _explorer = (AppControllerViewExplorer*)ctrl;
        if (viewType == T_RSAppTypeView.RS_AS_MULT_VIEW)
            ((AppControllerViewMultiView*)ctrl)->_explorer = _explorer != null ? _explorer : (AppControllerViewExplorer*)AddController(T_RSAppTypeView.RS_AS_PROJ_MGR);
        return ctrl;
    }

    /// A project known to the kernel but not open (an appended one).
    public static ProjectData Register(ProjectData project)
    {
        project.Handle = NativeHeap.Alloc<AppProject>();
        project.Handle->formatVersion = 1;
        _objects[(IntPtr)project.Handle] = project;
        return project;
    }

    public static void Forget(ProjectData project)
    {
        foreach (GroupData group in project.Groups)
        {
            foreach (ConnData conn in group.Conns)
                _objects.Remove((IntPtr)conn.Handle);
            _objects.Remove((IntPtr)group.Handle);
        }
        _objects.Remove((IntPtr)project.Handle);
    }

    /// Makes the project the current one; the old one is closed.
    public static ProjectData AddProject(ProjectData project)
    {
        foreach (ProjectData old in _projects)
            Forget(old);
        _projects.Clear();
        if (project.Handle == null)
            Register(project);
        _projects.Add(project);
        _main->mCurrentProjectIndex = 0;
        Selection = new SelectionData { Type = T_TypeSelectedInExplorer.TSIE_PROJECTROOT };
        return project;
    }

    public static GroupData AddGroup(ProjectData project)
    {
        GroupData group = new GroupData { Project = project };
        group.Handle = NativeHeap.Alloc<AppConnControllerGroupBase>();
        std.basic_string.Assign(&group.Handle->Name, "Group " + (project.Groups.Count + 1));
        _objects[(IntPtr)group.Handle] = group;
        project.Groups.Add(group);
        return group;
    }

    public static ConnData AddConn(GroupData group, ConnData conn)
    {
        conn.Group = group;
        conn.Handle = NativeHeap.Alloc<AppConnController>();
        conn.Handle->connId = _nextConnId++;
        conn.Handle->Parent = group.Handle;
        ConnType type = ConnType.Named(conn.TypeName);
        conn.Handle->Info = type == null ? null : type.Info;
        _objects[(IntPtr)conn.Handle] = conn;
        group.Conns.Add(conn);
        SyncCounts(group);
        return conn;
    }

    public static void RemoveConn(ConnData conn)
    {
        conn.Group.Conns.Remove(conn);
        _objects.Remove((IntPtr)conn.Handle);
        SyncCounts(conn.Group);
        Calculation.GroupResult(conn.Group);
    }

    static void SyncCounts(GroupData group)
    {
        group.Handle->mActions.mList.SetCount(group.Conns.Count);
        group.Handle->header._arrConnIndex.SetCount(group.Conns.Count);
    }

    public static AppSelectedConn* SelectedConns()
    {
        if (Selection.Group == null)
            return null;
        if (_selectedConns == null)
            _selectedConns = NativeHeap.Alloc<AppSelectedConn>();
        _selectedConns->_connIndex = Selection.Group.Project.Groups.IndexOf(Selection.Group);
        _selectedConns->_pGroupHeader = &Selection.Group.Handle->header;
        _selectedConns->pConnGroup = Selection.Group.Handle;
        return _selectedConns;
    }

    public static int ActiveConnectionView()
    {
        return Selection.Conn == null ? -1 : Selection.Conn.ActiveView;
    }

    public static void SetActiveConnectionView(AppConnController* conn, int view)
    {
        ConnData data = Conn(conn);
        if (data != null)
            data.ActiveView = view;
    }

    /// Snapshots of the project before each change, with the kind of change, for undo and redo.
    public static readonly Stack<KeyValuePair<string, System.Xml.XmlDocument>> UndoStack = new Stack<KeyValuePair<string, System.Xml.XmlDocument>>();
    public static readonly Stack<KeyValuePair<string, System.Xml.XmlDocument>> RedoStack = new Stack<KeyValuePair<string, System.Xml.XmlDocument>>();

    /// Keeps the project as it is before a change; a snapshot equal to the last one belongs to the same change.
    public static void Record(ProjectData project, string change)
    {
        System.Xml.XmlDocument snapshot = ProjectFile.ToXml(project);
        if (UndoStack.Count == 0 || UndoStack.Peek().Value.OuterXml != snapshot.OuterXml)
            UndoStack.Push(new KeyValuePair<string, System.Xml.XmlDocument>(change, snapshot));
        RedoStack.Clear();
    }

    /// Puts back the last snapshot of one stack, keeping the project as it is on the other.
    public static void Restore(Stack<KeyValuePair<string, System.Xml.XmlDocument>> from, Stack<KeyValuePair<string, System.Xml.XmlDocument>> to)
    {
        ProjectData project = CurrentProject;
        if (project == null || from.Count == 0)
            return;
        KeyValuePair<string, System.Xml.XmlDocument> snapshot = from.Pop();
        to.Push(new KeyValuePair<string, System.Xml.XmlDocument>(snapshot.Key, ProjectFile.ToXml(project)));
        int groupIndex = project.Groups.IndexOf(Selection.Group), connIndex = Selection.Conn == null ? -1 : Selection.Group.Conns.IndexOf(Selection.Conn);
        ProjectData restored = ProjectFile.FromXml(snapshot.Value, project.Path);
        restored.Modified = true;
        AddProject(restored);
        // the selection stays where it still is: the same connection of the same group, else the group, else the project
        if (groupIndex < 0 || groupIndex >= restored.Groups.Count)
            return;
        GroupData group = restored.Groups[groupIndex];
        Selection = connIndex >= 0 && connIndex < group.Conns.Count
            ? new SelectionData { Type = T_TypeSelectedInExplorer.TSIE_CONNECTION, Group = group, Conn = group.Conns[connIndex] }
            : new SelectionData { Type = T_TypeSelectedInExplorer.TSIE_GROUP, Group = group };
    }

    /// Keeps the selected connection's inputs as the starting inputs of its type.
    public static bool SaveConnectionDefaults()
    {
        ConnType type = Selection.Conn == null ? null : ConnType.Named(Selection.Conn.TypeName);
        if (type == null)
            return false;
        type.SaveDefaults(Selection.Conn.Inputs);
        return true;
    }

    /// Solves a connection; without force, only when it has no result.
    public static void Calculate(ConnData conn, bool force)
    {
        if (force || conn.Handle->result.IsCalculated == 0)
            Calculation.Solve(conn);
    }
}
