using System;
using System.Linq;
using System.Windows.Forms;
using ConnectionView;
using MelneRel.Common;
using MelneRel.Data;
using Xunit;

namespace MelneRel.Tests
{
    public unsafe class ConnectionTests
    {
        /// Adds a connection of the type through Connection > Add..., answering the chooser.
        internal static ConnData AddThroughChooser(string typeName)
        {
            StartTests.WhenShown(f => f is DialogNewConnection, chooser =>
            {
                ListView list = StartTests.Find<ListView>(chooser);
                list.Items.Cast<ListViewItem>().Single(i => i.Text == typeName).Selected = true;
                chooser.DialogResult = DialogResult.OK;
            });
            int before = Engine.CurrentProject.ConnCount;
            WorkSpace.CreateNewConnection(null);
            Assert.Equal(before + 1, Engine.CurrentProject.ConnCount);
            return Engine.Selection.Conn;
        }

        [Fact]
        public void ANewConnectionOfATypeIsAddedToTheGroupWithTheTypesInputsAndSelected()
        {
            WorkSpace.CreateNewProject();
            Module1.GetPreferences((AppControllerViewBase*)WorkSpace.PreferencesController)->SelectConn = 1;

            ConnData conn = AddThroughChooser("Extended End Plate");

            Assert.Equal("Extended End Plate 1", conn.Name);
            Assert.Same(Engine.CurrentProject.Groups[0], conn.Group);
            Assert.Equal("W14X90", conn.Inputs["Column"]);
            Assert.Equal("0.875", conn.Inputs["Bolt Diameter"]);
            Assert.Equal("150", conn.Inputs["Moment/0"]);
            Assert.True(WorkSpace.ShellController->get_IsModified());
        }

        [Fact]
        public void WithTheProjectPreferredANewConnectionLeavesTheProjectSelected()
        {
            WorkSpace.CreateNewProject();
            Module1.GetPreferences((AppControllerViewBase*)WorkSpace.PreferencesController)->SelectConn = 0;

            AddThroughChooser("Single Plate");

            Module1.GetPreferences((AppControllerViewBase*)WorkSpace.PreferencesController)->SelectConn = 1;
            Assert.Equal(T_TypeSelectedInExplorer.TSIE_PROJECTROOT, Engine.Selection.Type);
            Assert.Equal("Single Plate 1", Engine.CurrentProject.Groups[0].Conns.Single().Name);
        }

        [Fact]
        public void ACopyHasTheSameInputsUnderANewNameAndIsSelected()
        {
            WorkSpace.CreateNewProject();
            ConnData source = AddThroughChooser("Double Angle");
            source.Inputs["Bolt Rows"] = "5";

            WorkSpace.CopyCurrentConnection();

            ConnData copy = Engine.Selection.Conn;
            Assert.NotSame(source, copy);
            Assert.Equal(new[] { "Double Angle 1", "Double Angle 2" }, source.Group.Conns.Select(c => c.Name));
            Assert.Equal(source.Inputs, copy.Inputs);
            Assert.Equal(source.TypeName, copy.TypeName);
        }

        [Fact]
        public void TheProjectAndAGroupAreRenamedInTheTreeAndABlankNameIsRefused()
        {
            WorkSpace.AppProperties.IgnoreStartDialog = true;
            using (FormMain form = new FormMain(new[] { "MelneRel.exe" }))
            {
                form.Show();
                Application.DoEvents();
                ConnectionTree explorer = StartTests.Find<ConnectionTree>(form);
                TreeView tree = StartTests.Find<TreeView>(explorer);
                TreeNode projectNode = tree.Nodes[0];
                TreeNode groupNode = projectNode.Nodes[0];
                Func<TreeNode, string, bool> rename = (node, label) =>
                {
                    tree.SelectedNode = node;
                    tree.LabelEdit = true;
                    node.BeginEdit();
                    StartTests.Find<TextBox>(tree).Text = label;
                    node.EndEdit(false);
                    return node.Text == label;
                };

                Assert.True(rename(groupNode, "Roof"));
                Assert.True(rename(projectNode, "Warehouse"));
                Assert.False(rename(groupNode, "  "));

                ProjectData project = Engine.CurrentProject;
                Assert.Equal("Roof", StringUtil.StdToCli(&project.Groups[0].Handle->Name));
                Assert.Equal("Warehouse", StringUtil.StdToCli(&project.Desc->Title));
                Assert.Equal("Warehouse", projectNode.Text);
                Assert.Equal("MelneRel - Warehouse *", form.Text);
                form.Close();
            }
        }

        [Fact]
        public void TheAvailableConnectionsListEveryType()
        {
            using (DialogConnectionsList dialog = new DialogConnectionsList(WorkSpace.InfoController))
            {
                ListView list = StartTests.Find<ListView>(dialog);
                Assert.Equal(new[] { "Single Plate", "Double Angle", "Extended End Plate" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("Moment Connections", list.Items[2].SubItems[1].Text);
                Assert.StartsWith("Bolted extended end plate", list.Items[2].SubItems[2].Text);
            }
        }

        [Fact]
        public void AfterSaveAsDefaultsANewConnectionStartsFromTheSavedInputs()
        {
            WorkSpace.CreateNewProject();
            ConnData conn = AddThroughChooser("Single Plate");
            string[] kept = Config.GetValues("ConnectionDefaults", "SinglePlate", new string[0]);
            try
            {
                conn.Inputs["Plate Thickness"] = "0.5";
                conn.Inputs["Shear/0"] = "99";
                Assert.True(WorkSpace.ShellController->SaveConnectionDefaults());

                ConnData next = AddThroughChooser("Single Plate");

                Assert.Equal("0.5", next.Inputs["Plate Thickness"]);
                Assert.Equal("20", next.Inputs["Shear/0"]);
            }
            finally
            {
                Config.SetValues("ConnectionDefaults", "SinglePlate", kept);
            }
        }
    }
}
