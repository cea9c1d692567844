using System;
using System.Windows.Forms;
using MelneRel.Common;

namespace MelneRel.Data
{
    public partial class WorkSpace
    {
        /// Creates the kernel and gives it the saved preferences.
        public static unsafe void InitKernel(bool reload)
        {
            if (_kernel != null && !reload)
                return;
            _params = Module1.ConstructAppParams((AppParams*)NativeHeap.Alloc<AppParams>());
            _notifier = (Notifier*)NativeHeap.Alloc<Notifier>();
            _kernel = Module1.ConstructAppMain((AppMain*)NativeHeap.Alloc<AppMain>(), _params, _notifier);

            StruAppPreferences* p = Module1.GetPreferences((AppControllerViewBase*)PreferencesController);
            p->ExpertMode = (byte)(Config.GetValue("Preferences", "ExpertMode", false) ? 1 : 0);
            p->OpenGlobal = (byte)(Config.GetValue("Preferences", "OpenGlobal", false) ? 1 : 0);
            p->SelectConn = (byte)(Config.GetValue("Preferences", "SelectConn", true) ? 1 : 0);
            p->UseFractions = (byte)(Config.GetValue("Preferences", "UseFractions", false) ? 1 : 0);
            p->DecimalsInGrid = Config.GetValue("Preferences", "DecimalsInGrid", 3);
            p->DecimalsInView = Config.GetValue("Preferences", "DecimalsInView", 2);
            p->LogoType = Config.GetValue("Preferences", "LogoType", 1);
            p->Projection3D = Config.GetValue("View3D", "pProjection", true);
            p->Highlight3D = Config.GetValue("View3D", "Highlight3D", true);
            p->Rotate3D = Config.GetValue("View3D", "Rotate3D", false);
            p->ViewMode3D = Config.GetValue("View3D", "viewMode", 0);
            p->Highlight2D = Config.GetValue("View2D", "Highlight2D", true);
            p->ShowGrid2D = Config.GetValue("View2D", "ShowGrid", true);
            p->Grid2D = Config.GetValue("View2D", "grid", 0);
            Module1.SetUnitSystem(UnitsController, Config.GetValue("Units", "System", 0));
        }

        public static unsafe void CreateNewProject()
        {
            Module1.CreateProject(Kernel, null);
            Module1.ClearSelection((AppControllerViewBase*)ExplorerController, false);
            EventsManager.RaiseProjectCreated("CreateNewProject");
        }

        public static unsafe void LoadProjectFile(string path)
        {
            std.cx lPath;
            std.cx.Assign(&lPath, path);
            AppProject* lProject = Module1.OpenProject(Kernel, &lPath, false);
            std.cx.Free(&lPath);
            if (lProject == null)
            {
                MessageBox.Show("The file '" + path + "' is not a MelneRel project and cannot be opened.", "MelneRel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Module1.ClearSelection((AppControllerViewBase*)ExplorerController, false);
            RecentFilesManager.AddRecentFile(path);
            EventsManager.RaiseProjectLoaded("LoadProjectFile");
        }

        public static unsafe bool SaveProject(string path)
        {
            AppProject* lProject = Module1.GetCurrentProject((AppControllerViewBase*)ExplorerController);
            if (lProject == null)
                return false;
            std.cx lPath;
            std.cx.Assign(&lPath, path);
            bool lResult = Module1.SaveProject(lProject, &lPath);
            std.cx.Free(&lPath);
            if (lResult)
            {
                RecentFilesManager.AddRecentFile(path);
                EventsManager.RaiseProjectSaveToFile("SaveProject");
            }
            else
            {
                MessageBox.Show("The project cannot be saved to '" + path + "'.", "MelneRel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return lResult;
        }

        /// Asks for a connection type and adds a connection of it to the current group.
        public static unsafe void CreateNewConnection(Form owner)
        {
            AppControllerViewNewConn* lCtrl = NewConnController;
            AppProject* lProject = Module1.GetCurrentProject((AppControllerViewBase*)ExplorerController);
            if (lProject == null)
                return;
            DialogNewConnection lDialog = new DialogNewConnection(lCtrl);
            if (lDialog.ShowDialog(owner) != DialogResult.OK || lDialog.SelectedIndex < 0)
                return;
            lCtrl->SelectedInfo = Module1.GetNewConnInfo(lCtrl, lDialog.SelectedIndex);
            AppConnControllerGroupBase* lGroup = Module1.GetCurrentGroup((AppControllerViewBase*)ExplorerController);
            if (lGroup == null)
                lGroup = Module1.GetProjectGroup(lProject, 0);
            std.cx lName;
            Module1.GetNewConnName(lCtrl, &lName);
            if (Module1.CreateNewConn(lCtrl, &lName))
            {
                if (Module1.GetPreferences((AppControllerViewBase*)PreferencesController)->SelectConn != 0)
                    Module1.SelectConn(ExplorerController, Module1.FindConn(lGroup, -1, &lName));
                else
                    Module1.ClearSelection((AppControllerViewBase*)ExplorerController, false);
                EventsManager.RaiseProjectDataChanged("CreateNewConnection", -1);
                EventsManager.RaiseSelectionChanged("CreateNewConnection");
            }
            std.cx.Free(&lName);
        }

        /// Adds to its group a copy of the selected connection under a new name and selects it.
        public static unsafe void CopyCurrentConnection()
        {
            AppConnController* lConn = ExplorerController->get_SeConn();
            if (lConn == null)
                return;
            AppControllerViewNewConn* lCtrl = NewConnController;
            lCtrl->SelectedInfo = lConn->Info;
            std.cx lName;
            std.cx lSource;
            Module1.GetNewConnName(lCtrl, &lName);
            Module1.GetConnName(lConn, &lSource);
            AppConnController* lCopy = Module1.AddConn(lConn->Parent, lConn->Info, &lName, &lSource, true);
            std.cx.Free(&lName);
            std.cx.Free(&lSource);
            if (lCopy == null)
                return;
            EventsManager.RaiseProjectDataChanged("CopyCurrentConnection", -1);
            EventsManager.RaiseSelectionChanged("CopyCurrentConnection");
        }

        /// Removes the selected connection; its group becomes the selection.
        public static unsafe void DeleteCurrentConnection()
        {
            AppConnController* lConn = ExplorerController->get_SeConn();
            if (lConn == null)
                return;
            AppConnControllerGroupBase* lGroup = lConn->Parent;
            if (!Module1.RemoveConn(lGroup, lConn))
                return;
            Module1.SelectGroup(ExplorerController, lGroup);
            EventsManager.RaiseProjectDataChanged("DeleteCurrentConnection", -1);
            EventsManager.RaiseSelectionChanged("DeleteCurrentConnection");
        }

        public static unsafe void ShowLayer(int layerCode)
        {
            Module1.GetView2D(ViewController)->SetLayerVisible(layerCode, true);
        }

        public static unsafe void HideLayer(int layerCode)
        {
            Module1.GetView2D(ViewController)->SetLayerVisible(layerCode, false);
        }

        /// Carries out what AnalyzeInputParams decided for a DALDEVAN request.
        public static void DoRequestActions(DaldevanRequestActions actions, Form owner)
        {
            if (actions == null)
                return;
            if (actions.bError)
            {
                EventsManager.SendResponseMessage(true, false, true, actions.sMessage, false);
                return;
            }
            if (actions.bReadRCNFile)
            {
                LoadProjectFile(actions.RCNFile);
            }
            if (actions.bWriteRCNFile)
            {
                SaveProject(actions.RCNFile);
            }
            if (actions.bSendMessage2)
            {
                EventsManager.SendResponseMessage(false, false, true, "", false);
                MessageTo3drfSent = true;
            }
            if (actions.bCloseRC)
            {
                owner.Close();
            }
        }
    }
}
