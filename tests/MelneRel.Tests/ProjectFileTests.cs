using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConnectionView;
using MelneRel;
using MelneRel.Common;
using MelneRel.Data;
using Xunit;

namespace MelneRel.Tests
{
    public unsafe class ProjectFileTests
    {
        static string TempFile(string content)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rcn");
            if (content != null)
                File.WriteAllText(path, content);
            return path;
        }

        static ProjectData NewProjectWithConnection(string title, string connName)
        {
            WorkSpace.CreateNewProject();
            ProjectData project = Engine.CurrentProject;
            std.basic_string.Assign(&project.Desc->Title, title);
            ConnData conn = new ConnData { TypeName = "Single Plate", Name = connName };
            conn.Inputs["Bolt Diameter"] = "0.75";
            conn.Inputs["Plate Thickness"] = "0.375";
            Engine.AddConn(project.Groups[0], conn);
            return project;
        }

        [Fact]
        public void NewProjectIsCurrentWithOneGroupAndIsAnnounced()
        {
            int created = 0;
            EventManager.RcEventHandler handler = (s, e) => created++;
            WorkSpace.EventsManager.ProjectCreated += handler;
            WorkSpace.CreateNewProject();
            WorkSpace.EventsManager.ProjectCreated -= handler;

            AppProject* project = Module1.GetCurrentProject((AppControllerViewBase*)WorkSpace.ExplorerController);
            Assert.True(project != null);
            Assert.Equal(1, Module1.GetProjectGroupCount(project));
            Assert.Equal("New Project", StringUtil.StdToCli(&Module1.GetProjectDesc(project)->Title));
            Assert.False(WorkSpace.ShellController->get_IsModified());
            Assert.Equal(1, created);
        }

        [Fact]
        public void NewProjectOverAModifiedProjectAsksToSaveItAndCancelKeepsIt()
        {
            WorkSpace.AppProperties.IgnoreStartDialog = true;
            using (FormMain form = new FormMain(new[] { "MelneRel.exe" }))
            {
                form.Show();
                Application.DoEvents();
                ConnectionTests.AddThroughChooser("Single Plate");
                ProjectData modified = Engine.CurrentProject;
                MethodInfo newProject = typeof(FormMain).GetMethod("File_CreateProject", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (string answer in new[] { "Cancel", "No" })
                {
                    string question = null;
                    StartTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box =>
                    {
                        question = box.Text;
                        box.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == answer).PerformClick();
                    });

                    newProject.Invoke(form, null);

                    Assert.Equal("MelneRel", question);
                    Assert.Equal(answer == "Cancel", modified == Engine.CurrentProject);
                }
                form.Close();
            }
        }

        [Fact]
        public void SavedProjectOpensWithTheSameGroupsConnectionsAndInputs()
        {
            string path = TempFile(null);
            NewProjectWithConnection("Bridge", "Beam to column");
            std.basic_string groupName;
            std.basic_string.Assign(&groupName, "Ground floor");
            Module1.RenameGroup(Engine.CurrentProject.Groups[0].Handle, &groupName);
            WorkSpace.EventsManager.RaiseProjectDataChanged(this, 0);
            Assert.True(WorkSpace.ShellController->get_IsModified());

            Assert.True(WorkSpace.SaveProject(path));
            Assert.False(WorkSpace.ShellController->get_IsModified());

            WorkSpace.CreateNewProject();
            object loadedBy = null;
            EventManager.RcEventHandler handler = (s, e) => loadedBy = s;
            WorkSpace.EventsManager.ProjectLoaded += handler;
            WorkSpace.LoadProjectFile(path);
            WorkSpace.EventsManager.ProjectLoaded -= handler;

            ProjectData loaded = Engine.CurrentProject;
            Assert.NotNull(loadedBy);
            Assert.Equal(path, loaded.Path);
            Assert.Equal("Bridge", StringUtil.StdToCli(&loaded.Desc->Title));
            Assert.Single(loaded.Groups);
            ConnData conn = loaded.Groups[0].Conns.Single();
            Assert.Equal("Beam to column", conn.Name);
            Assert.Equal("Single Plate", conn.TypeName);
            Assert.Equal("Ground floor", StringUtil.StdToCli(&loaded.Groups[0].Handle->Name));
            Assert.Equal("0.75", conn.Inputs["Bolt Diameter"]);
            Assert.Equal("0.375", conn.Inputs["Plate Thickness"]);
            Assert.Equal(path, WorkSpace.RecentFilesManager.RecentFiles[0]);
        }

        [Fact]
        public void ASolvedProjectOpensSolvedWithTheSameResults()
        {
            string path = TempFile(null);
            WorkSpace.AppProperties.DataBaseDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            WorkSpace.CreateNewProject();
            Engine.CurrentProject.LoadCombinations.Add("LC 2");
            ConnectionTests.AddThroughChooser("Single Plate").Inputs["Shear/1"] = "300";
            ConnectionTests.AddThroughChooser("Double Angle");
            ConnectionTests.AddThroughChooser("Extended End Plate");
            new FormCalculator(false).ShowDialog();
            ConnectionTests.AddThroughChooser("Double Angle");
            Func<List<(int IsCalculated, bool Passed, double UC, int LC)>> results = () => Engine.CurrentProject.Groups[0].Conns
                .Select(c => (c.Handle->result.IsCalculated, Module1.IsCalcSuccessful(&c.Handle->result), c.Handle->result.maxResUC, c.Handle->result.maxResLC)).ToList();
            var saved = results();
            Assert.True(WorkSpace.SaveProject(path));

            WorkSpace.CreateNewProject();
            WorkSpace.LoadProjectFile(path);

            Assert.Equal(saved, results());
            Assert.False(saved[0].Passed);
            Assert.Equal(2, saved[0].LC);
            Assert.Equal(0, saved[3].IsCalculated);
            Assert.NotNull(Engine.CurrentProject.Groups[0].Conns[1].Checks);
        }

        [Fact]
        public void AProjectNamedOnTheCommandLineOpensAtStart()
        {
            string path = Path.ChangeExtension(TempFile(null), ".RCN");
            NewProjectWithConnection("Command line", "Splice");
            Assert.True(WorkSpace.SaveProject(path));
            WorkSpace.CreateNewProject();

            WorkSpace.AppProperties.IgnoreStartDialog = true;
            using (FormMain form = new FormMain(new[] { "MelneRel.exe", path }))
            {
                form.Show();
                Application.DoEvents();
                TreeView tree = StartTests.Find<TreeView>(StartTests.Find<ConnectionTree>(form));
                Assert.Equal("Command line", tree.Nodes[0].Text);
                Assert.Equal("MelneRel - " + Path.GetFileName(path), form.Text);
                form.Close();
            }
        }

        [Fact]
        public void AFileThatIsNotAProjectLeavesTheCurrentProject()
        {
            WorkSpace.CreateNewProject();
            ProjectData current = Engine.CurrentProject;
            foreach (string content in new[] { "not xml at all", "<Other/>" })
            {
                std.basic_string path;
                std.basic_string.Assign(&path, TempFile(content));
                Assert.True(Module1.OpenProject(WorkSpace.Kernel, &path, false) == null);
                std.basic_string.Free(&path);
            }
            Assert.Same(current, Engine.CurrentProject);
        }

        [Fact]
        public void RecentFilesPutTheLatestFirstAndForgetRemovedOnes()
        {
            string first = TempFile("");
            string second = TempFile("");
            RecentFileTable table = new RecentFileTable();
            table.AddRecentFile(first);
            table.AddRecentFile(second);
            table.AddRecentFile(first);
            Assert.Equal(new[] { first, second }, table.RecentFiles.Take(2));

            table.RemoveRecentFile(second);
            Assert.DoesNotContain(second, new RecentFileTable().RecentFiles);
            Assert.Equal(first, new RecentFileTable().RecentFiles[0]);
        }

        [Fact]
        public void AppendAddsTheOtherProjectsConnections()
        {
            string path = TempFile(null);
            NewProjectWithConnection("Other", "Brace gusset");
            Assert.True(WorkSpace.SaveProject(path));

            WorkSpace.AppProperties.IgnoreStartDialog = true;
            WorkSpace.CreateNewProject();
            using (FormMain form = new FormMain(new[] { "MelneRel.exe" }))
            {
                form.Show();
                Application.DoEvents();
                typeof(FormMain).GetMethod("AppendProject", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null)
                    .Invoke(form, new object[] { path });

                TreeView tree = StartTests.Find<TreeView>(StartTests.Find<ConnectionTree>(form));
                Assert.Equal(new[] { "Brace gusset" }, tree.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                Assert.True(WorkSpace.ShellController->get_IsModified());
                Assert.EndsWith("*", form.Text);
                form.Close();
            }
        }
    }
}
