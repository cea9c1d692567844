using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ConnectionView;
using MelneRel.Common;
using MelneRel.Data;
using Xunit;

namespace MelneRel.Tests
{
    public unsafe class GlobalTests
    {
        /// Opens a dialog, lets the answer fill it in, and presses its OK button.
        static void ShowAndPressOk(Form dialog, Action<Form> fill)
        {
            StartTests.WhenShown(f => f == dialog, shown =>
            {
                fill(shown);
                shown.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
            });
            dialog.ShowDialog();
        }

        [Fact]
        public void ADescriptionEditThroughOkReachesTheProjectAndUndoPutsItBack()
        {
            WorkSpace.CreateNewProject();
            string titleEvent = null;
            EventManager.RcEventHandler handler = (s, e) => titleEvent = e.Message;
            WorkSpace.EventsManager.ProjectTitleChanged += handler;

            ShowAndPressOk(new DialogProjectEdit(), dialog =>
            {
                TextBox[] boxes = dialog.Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = "Hospital";
                boxes[2].Text = "A. Engineer";
            });
            WorkSpace.EventsManager.ProjectTitleChanged -= handler;

            ProjectData project = Engine.CurrentProject;
            Assert.Equal("Hospital", StringUtil.StdToCli(&project.Desc->Title));
            Assert.Equal("A. Engineer", StringUtil.StdToCli(&project.Desc->Designer));
            Assert.Equal("Hospital", titleEvent);
            Assert.Equal("Project Properties", StringUtil.StdToCli(&Module1.GetUndoInfo(WorkSpace.ShellController)->Type));

            StruUndoRedoResult result;
            StruState_UI state;
            Module1.Undo(WorkSpace.ShellController, &result, &state);

            Assert.Equal("New Project", StringUtil.StdToCli(&Engine.CurrentProject.Desc->Title));
            Assert.Equal("", StringUtil.StdToCli(&Engine.CurrentProject.Desc->Designer));
            Assert.False(Module1.CanUndo(WorkSpace.ShellController));
        }

        [Fact]
        public void AChangedSolutionOptionClearsTheResultsAndIsKeptInTheProjectFile()
        {
            WorkSpace.CreateNewProject();
            ConnData conn = ConnectionTests.AddThroughChooser("Double Angle");
            conn.Handle->result.IsCalculated = 1;

            ShowAndPressOk(new DialogProjectEdit(), dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First().SelectedIndex = 3;
                dialog.Controls.OfType<CheckBox>().Last().Checked = true;
            });

            Assert.Equal(0, conn.Handle->result.IsCalculated);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".rcn");
            Assert.True(WorkSpace.SaveProject(path));
            WorkSpace.CreateNewProject();
            WorkSpace.LoadProjectFile(path);
            StruProjectCalcParams* options = &Module1.GetCurrentCalcParams((AppControllerViewBase*)WorkSpace.ExplorerController)->Params;
            Assert.Equal(3, options->DesignCode);
            Assert.True(options->BoltDuctility);
            Assert.False(options->HoleDeformation);
        }

        [Fact]
        public void AUnitChangeConvertsWhatTheGridShowsAndWhatIsTyped()
        {
            WorkSpace.CreateNewProject();
            ConnData conn = ConnectionTests.AddThroughChooser("Single Plate");
            try
            {
                ShowAndPressOk(new FormUnits(), dialog => dialog.Controls.OfType<ComboBox>().Single().SelectedIndex = 1);

                GridableList list = new GridableList(WorkSpace.GridController, true);
                ExtendedProperty diameter = BoltDiameter(list);
                Assert.Equal("mm", diameter.UnitName);
                Assert.Equal("19.050", diameter.Value);
                list.WriteGridItem("22.225", diameter.Index);
                Assert.Equal(0.875, double.Parse(conn.Inputs["Bolt Diameter"], System.Globalization.CultureInfo.InvariantCulture), 9);
                Assert.Equal(1, Config.GetValue("Units", "System", 0));
            }
            finally
            {
                ShowAndPressOk(new FormUnits(), dialog => dialog.Controls.OfType<ComboBox>().Single().SelectedIndex = 0);
            }
            Assert.Equal("0.875", BoltDiameter(new GridableList(WorkSpace.GridController, true)).Value);
        }

        static ExtendedProperty BoltDiameter(GridableList list)
        {
            return list.GetProperties().Cast<ExtendedPropertyDescriptor>().Select(p => (ExtendedProperty)p.CustomProperty).Single(p => p.Name == "Bolt Diameter");
        }
    }
}
