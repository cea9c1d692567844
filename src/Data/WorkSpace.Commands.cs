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
            if (_kernel != null)
            {
                Module1.delete(_kernel);
                Module1.delete(_notifier);
                Module1.delete(_params);
            }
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
            std.basic_string lPath;
            std.basic_string.Assign(&lPath, path);
            AppProject* lProject = Module1.OpenProject(Kernel, &lPath, false);
            std.basic_string.Free(&lPath);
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
            std.basic_string lPath;
            std.basic_string.Assign(&lPath, path);
            bool lResult = Module1.SaveProject(lProject, &lPath);
            std.basic_string.Free(&lPath);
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
            using (DialogNewConnection lDialog = new DialogNewConnection(lCtrl))
            {
                if (lDialog.ShowDialog(owner) != DialogResult.OK || lDialog.SelectedIndex < 0)
                    return;
                lCtrl->SelectedInfo = Module1.GetNewConnInfo(lCtrl, lDialog.SelectedIndex);
            }
            AppConnControllerGroupBase* lGroup = Module1.GetCurrentGroup((AppControllerViewBase*)ExplorerController);
            if (lGroup == null)
                lGroup = Module1.GetProjectGroup(lProject, 0);
            std.basic_string lName;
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
            std.basic_string.Free(&lName);
        }

        /// Adds to its group a copy of the selected connection under a new name and selects it.
        public static unsafe void CopyCurrentConnection()
        {
            AppConnController* lConn = ExplorerController->get_SeConn();
            if (lConn == null)
                return;
            AppControllerViewNewConn* lCtrl = NewConnController;
            lCtrl->SelectedInfo = lConn->Info;
            std.basic_string lName;
            std.basic_string lSource;
            Module1.GetNewConnName(lCtrl, &lName);
            Module1.GetConnName(lConn, &lSource);
            AppConnController* lCopy = Module1.AddConn(lConn->Parent, lConn->Info, &lName, &lSource, true);
            std.basic_string.Free(&lName);
            std.basic_string.Free(&lSource);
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

        /// Carries out what AnalyzeInputParams decided for a DALDEVAN request, flag after flag; nothing for a
        /// cancelled (null) request. A read or write that fails ends the request with an error response.
        public static unsafe void DoRequestActions(DaldevanRequestActions actions, Form owner)
        {
            if (actions == null)
                return;
            if (actions.testMode)
            {
                DoTestMode(actions);
                return;
            }
            if (actions.bError)
            {
                EventsManager.SendResponseMessage(true, false, true, actions.sMessage, false);
                return;
            }
            string lRcnFile = string.IsNullOrEmpty(actions.RCNFile) ? actions.fullRcnFileName : actions.RCNFile;
            if ((actions.bReadExchangeFile && !ReadRequestProject(actions.ExchangeFile, "", true))
                || (actions.bReadRCNFile && !ReadRequestProject(lRcnFile, null, false)))
                return;
            AppProject* lProject = Module1.GetCurrentProject((AppControllerViewBase*)ExplorerController);
            if (actions.bSetActiveConn && lProject != null)
            {
                std.basic_string lMember;
                std.basic_string.Assign(&lMember, actions.memberGUID ?? "");
                AppConnController* lConn = Module1.FindConnBy3DRFID(lProject, &lMember, actions.memberEnd);
                std.basic_string.Free(&lMember);
                if (lConn != null)
                {
                    Module1.SelectConn(ExplorerController, lConn);
                    EventsManager.RaiseSelectionChanged("DoRequestActions");
                }
            }
            if (actions.bSolve && lProject != null)
                new MelneRel.FormCalculator(true).ShowDialog();
            if (actions.bWriteRCNFile && lProject != null)
            {
                std.basic_string lPath;
                std.basic_string.Assign(&lPath, lRcnFile);
                bool lSaved = Module1.SaveProject(lProject, &lPath);
                std.basic_string.Free(&lPath);
                if (!lSaved)
                {
                    EventsManager.SendResponseMessage(true, false, true, "The RCN file cannot be written.", false);
                    return;
                }
                EventsManager.RaiseProjectSaveToFile("DoRequestActions");
            }
            if (actions.bSendMessage1)
                EventsManager.SendResponseMessage(false, false, false, actions.sMessage, false);
            if (actions.bSendMessage2)
            {
                EventsManager.SendResponseMessage(false, false, true, "", false);
                MessageTo3drfSent = true;
            }
            owner.WindowState = actions.bOpenInterface ? FormWindowState.Normal : FormWindowState.Minimized;
            if (actions.bOpenDialogs && Module1.GetPreferences((AppControllerViewBase*)PreferencesController)->OpenGlobal != 0)
                new MelneRel.DialogProjectEdit().ShowDialog();
            if (actions.bCloseRC)
                owner.BeginInvoke(new MethodInvoker(owner.Close));
        }

        /// Reads the project of a request (the exchange file of DALDEVAN, or an .rcn), with the solution
        /// options of another file when one is named; false, with an error response, when it cannot be read.
        private static unsafe bool ReadRequestProject(string path, string calcParamsPath, bool fromDaldevan)
        {
            std.basic_string lPath;
            std.basic_string lParams;
            std.basic_string.Assign(&lPath, path ?? "");
            std.basic_string.Assign(&lParams, calcParamsPath ?? "");
            AppProject* lProject = Module1.ImportProject(Kernel, &lPath, &lParams, fromDaldevan);
            std.basic_string.Free(&lPath);
            std.basic_string.Free(&lParams);
            if (lProject == null)
            {
                EventsManager.SendResponseMessage(true, false, true, "The file '" + path + "' cannot be read.", false);
                return false;
            }
            Module1.ClearSelection((AppControllerViewBase*)ExplorerController, false);
            EventsManager.RaiseProjectLoaded("DoRequestActions");
            return true;
        }

        /// Test mode: the project with the solution options of the parameters file, every connection solved,
        /// and a line for each connection in the output file: name, Pass/Fail, worst unity check and its combination.
        private static unsafe void DoTestMode(DaldevanRequestActions actions)
        {
            if (!ReadRequestProject(actions.fullRcnFileName, actions.fullNameFileWithCalcParams, false))
                return;
            new MelneRel.FormCalculator(true).ShowDialog();
            System.Text.StringBuilder lOutput = new System.Text.StringBuilder();
            AppProject* lProject = Module1.GetCurrentProject((AppControllerViewBase*)ExplorerController);
            for (int i = 0; i < Module1.GetProjectGroupCount(lProject); i++)
            {
                AppConnController* lConn;
                for (int j = 0; (lConn = Module1.FindConn(Module1.GetProjectGroup(lProject, i), j, null)) != null; j++)
                {
                    CalcConnResult* lResult = Module1.GetCalcResult(lConn);
                    std.basic_string lName;
                    Module1.GetConnName(lConn, &lName);
                    string lStatus = lResult->mCalcMode != CalcConnResult.rcCalcOk ? "Error" : Module1.IsCalcSuccessful(lResult) ? "Pass" : "Fail";
                    lOutput.AppendLine(StringUtil.StdToCli(&lName) + "\t" + lStatus + "\t" +
                        lResult->maxResUC.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture) + "\t" + lResult->maxResLC);
                    std.basic_string.Free(&lName);
                }
            }
            System.IO.File.WriteAllText(actions.fullNameOutputTestFile, lOutput.ToString());
        }
    }
}
