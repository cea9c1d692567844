using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ConnectionView;
using MelneRel.Data;
using Xunit;

namespace MelneRel.Tests
{
    public unsafe class GridTests
    {
        /// A project with two load combinations and a selected single plate connection.
        static ConnData SelectedConnection()
        {
            WorkSpace.CreateNewProject();
            Engine.CurrentProject.LoadCombinations.Add("LC 2");
            ConnData conn = ConnectionTests.AddThroughChooser("Single Plate");
            conn.Inputs["Shear/1"] = "35";
            return conn;
        }

        static int IndexOf(GridableList list, string name)
        {
            PropertyDescriptor item = list.GetProperties().Cast<PropertyDescriptor>().Single(p => p.Name == name);
            return ((ExtendedProperty)((ExtendedPropertyDescriptor)item).CustomProperty).Index;
        }

        [Fact]
        public void AnEditThroughTheGridChangesTheConnectionsInput()
        {
            ConnData conn = SelectedConnection();
            conn.Handle->result.IsCalculated = 1;
            GridableList list = new GridableList(WorkSpace.GridController, true);

            list.WriteGridItem("0.5", IndexOf(list, "Plate Thickness"));

            Assert.Equal("0.5", conn.Inputs["Plate Thickness"]);
            Assert.Equal("0.500", list.ReadGridItem(IndexOf(list, "Plate Thickness")));
            Assert.Equal(0, conn.Handle->result.IsCalculated);
            Assert.True(WorkSpace.ShellController->get_IsModified());
        }

        [Fact]
        public void ARefusedValueLeavesTheInputAndSaysWhy()
        {
            ConnData conn = SelectedConnection();
            GridableList list = new GridableList(WorkSpace.GridController, true);
            var refusals = new[]
            {
                new[] { "Plate Thickness", "thick", "0.375" },
                new[] { "Plate Thickness", "-1", "0.375" },
                new[] { "Bolt Grade", "A999", "A325-N" },
                new[] { "Supporting Member", "W99X1", "W14X90" },
            };
            foreach (string[] refusal in refusals)
            {
                string message = null;
                StartTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box => { message = StartTests.Find<Label>(box)?.Text ?? box.Text; box.Close(); });

                list.WriteGridItem(refusal[1], IndexOf(list, refusal[0]));

                Assert.Equal(refusal[2], conn.Inputs[refusal[0]]);
                Assert.NotNull(message);
                Assert.Equal(-1, list.ChangedIndex);
            }
            Assert.Equal("New Connection", MelneRel.Common.StringUtil.StdToCli(&Module1.GetUndoInfo(WorkSpace.ShellController)->Type));
        }

        [Fact]
        public void TheGridTabsAndTheToolbarComboSwitchTheLoadCombinationTogether()
        {
            WorkSpace.AppProperties.IgnoreStartDialog = true;
            using (FormMain form = new FormMain(new[] { "MelneRel.exe" }))
            {
                form.Show();
                Application.DoEvents();
                SelectedConnection();
                WorkSpace.EventsManager.RaiseSelectionChanged("test");
                TabControl tabs = StartTests.Find<TabControl>(StartTests.Find<ConnectionGrid>(form));
                FormatedGrid grid = StartTests.Find<FormatedGrid>(form);
                ToolStripComboBox combo = (ToolStripComboBox)typeof(FormMain).GetField("cbLoadCombination", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
                Assert.Equal(2, tabs.TabPages.Count);

                tabs.SelectedIndex = 1;

                GridableList list = (GridableList)grid.SelectedObject;
                Assert.Equal("35.000", list.ReadGridItem(IndexOf(list, "Shear")));
                Assert.Equal(1, Engine.CurrentProject.ActiveCombination);
                Assert.Equal("LC 2", combo.Text);

                combo.SelectedIndex = 0;

                list = (GridableList)grid.SelectedObject;
                Assert.Equal("20.000", list.ReadGridItem(IndexOf(list, "Shear")));
                Assert.Equal(0, tabs.SelectedIndex);
                form.Close();
            }
        }

        [Fact]
        public void ANumberTypedInTheGridInAnotherFormThanItShowsRaisesValueChanged()
        {
            WorkSpace.AppProperties.IgnoreStartDialog = true;
            using (FormMain form = new FormMain(new[] { "MelneRel.exe" }))
            {
                form.Show();
                Application.DoEvents();
                SelectedConnection();
                GridItem root = StartTests.Find<FormatedGrid>(form).SelectedGridItem;
                while (root.Parent != null)
                    root = root.Parent;
                GridItem thickness = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).Single(i => i.Label == "Plate Thickness (in)");
                int raised = 0;
                MelneRel.Common.EventManager.RcEventHandler count = delegate { raised++; };
                WorkSpace.EventsManager.ValueChanged += count;
                MethodInfo type = thickness.GetType().GetMethod("SetValue", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

                StartTests.WhenShown(f => f.GetType().Name == "MessageBoxForm", box => box.Close());
                type.Invoke(thickness, new object[] { "abc", null });
                Assert.Equal(0, raised);
                type.Invoke(thickness, new object[] { "0.5", null });
                WorkSpace.EventsManager.ValueChanged -= count;

                Assert.Equal(1, raised);
                Assert.Equal("0.500", thickness.Value);
                form.Close();
            }
        }

        [Fact]
        public void UndoAndRedoOfAnEditAndOfADelete()
        {
            WorkSpace.AppProperties.IgnoreStartDialog = true;
            using (FormMain form = new FormMain(new[] { "MelneRel.exe" }))
            {
                form.Show();
                Application.DoEvents();
                SelectedConnection();
                GridableList list = new GridableList(WorkSpace.GridController, true);
                list.WriteGridItem("7", IndexOf(list, "Bolt Rows"));
                Assert.Equal("Edit Bolt Rows", MelneRel.Common.StringUtil.StdToCli(&Module1.GetUndoInfo(WorkSpace.ShellController)->Type));

                form.Undo();
                Assert.Equal("3", Engine.CurrentProject.Groups[0].Conns[0].Inputs["Bolt Rows"]);
                form.Redo();
                Assert.Equal("7", Engine.CurrentProject.Groups[0].Conns[0].Inputs["Bolt Rows"]);

                Module1.SelectConn(WorkSpace.ExplorerController, Engine.CurrentProject.Groups[0].Conns[0].Handle);
                WorkSpace.DeleteCurrentConnection();
                Assert.Empty(Engine.CurrentProject.Groups[0].Conns);
                form.Undo();
                Assert.Equal("Single Plate 1", Engine.CurrentProject.Groups[0].Conns.Single().Name);
                Assert.True(Module1.CanRedo(WorkSpace.ShellController));
                TreeView tree = StartTests.Find<TreeView>(form);
                Assert.Equal("Single Plate 1", tree.Nodes[0].Nodes[0].Nodes[0].Text);
                form.Close();
            }
        }

        [Fact]
        public void UndoOfAnEditKeepsTheConnectionSelectedAndTheResultsOfTheSnapshot()
        {
            WorkSpace.AppProperties.IgnoreStartDialog = true;
            WorkSpace.AppProperties.DataBaseDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            using (FormMain form = new FormMain(new[] { "MelneRel.exe" }))
            {
                form.Show();
                Application.DoEvents();
                SelectedConnection();
                ConnData second = ConnectionTests.AddThroughChooser("Double Angle");
                new FormCalculator(false).ShowDialog();
                double uc = second.Handle->result.maxResUC;
                GridableList list = new GridableList(WorkSpace.GridController, true);
                list.WriteGridItem("4", IndexOf(list, "Bolt Rows"));
                Assert.Equal(0, Engine.Selection.Conn.Handle->result.IsCalculated);

                form.Undo();

                ConnData restored = Engine.CurrentProject.Groups[0].Conns[1];
                Assert.Same(restored, Engine.Selection.Conn);
                Assert.Equal(T_TypeSelectedInExplorer.TSIE_CONNECTION, Engine.Selection.Type);
                Assert.Equal("3", restored.Inputs["Bolt Rows"]);
                Assert.Equal(uc, restored.Handle->result.maxResUC);
                Assert.Equal("3", ((GridableList)StartTests.Find<FormatedGrid>(form).SelectedObject).ReadGridItem(IndexOf(list, "Bolt Rows")));
                form.Close();
            }
        }

        [Fact]
        public void AfterAProjectReportWithPropertiesTheGridEditsTheInputItNames()
        {
            WorkSpace.AppProperties.DataBaseDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            ConnData selected = SelectedConnection();
            ConnData other = ConnectionTests.AddThroughChooser("Double Angle");
            Module1.SelectConn(WorkSpace.ExplorerController, selected.Handle);
            GridableList list = new GridableList(WorkSpace.GridController, true);
            MelneRel.Reporter.ReportSetting setting = new MelneRel.Reporter.ReportSetting();
            setting.PrintConnectionProperties = true;
            setting.PrintedList.AddRange(new[] { selected.Handle->connId, other.Handle->connId });
            MelneRel.Reporter.XmlReporterProject reporter = (MelneRel.Reporter.XmlReporterProject)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MelneRel.Reporter.XmlReporterProject));
            typeof(MelneRel.Reporter.XmlReporter).GetField("_reportSetting", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(reporter, setting);
            typeof(MelneRel.Reporter.XmlReporter).GetField("_unusedImages", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(reporter, new List<string>());
            Assert.Contains("Angle Length", reporter.CreateReportXml().OuterXml);
            Dictionary<string, string> before = new Dictionary<string, string>(selected.Inputs);

            list.WriteGridItem("10", IndexOf(list, "Plate Length"));

            Assert.Equal("10", selected.Inputs["Plate Length"]);
            Assert.Equal(before.Where(i => i.Key != "Plate Length"), selected.Inputs.Where(i => i.Key != "Plate Length"));
        }

        [Fact]
        public void TheShapePickerListsTheSectionsOfATypeFromTheDataFile()
        {
            WorkSpace.AppProperties.DataBaseDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            string[] listed = null;
            StartTests.WhenShown(f => f is DialogSelectShape, dialog =>
            {
                ListBox shapes = StartTests.Find<ListBox>(dialog);
                listed = shapes.Items.Cast<string>().ToArray();
                shapes.SelectedIndex = 2;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            using (DialogSelectShape picker = new DialogSelectShape())
            {
                picker.ShapeType = 7;
                picker.Filter = "7";
                picker.ShapeDbName = "";
                picker.ShapeTitle = "L4X3-1/2X3/8";

                Assert.Equal(DialogResult.OK, picker.ShowDialog());

                Assert.Equal(new[] { "L3X3X1/4", "L4X3-1/2X3/8", "L4X4X1/2", "L5X3-1/2X3/8" }, listed);
                Assert.Equal("L4X4X1/2", picker.ShapeTitle);
            }
        }
    }
}
