using System.Linq;
using System.Windows.Forms;
using MelneRel.Data;
using Xunit;

namespace MelneRel.Tests
{
    public unsafe class CalcTests
    {
        static ConnData NewConnection(string type)
        {
            WorkSpace.AppProperties.DataBaseDir = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data");
            return ConnectionTests.AddThroughChooser(type);
        }

        static void Solve(ConnData conn)
        {
            new FormCalculator(conn.Handle).ShowDialog();
        }

        [Fact]
        public void AConnectionPassesAndWithALargerLoadFails()
        {
            WorkSpace.CreateNewProject();
            ConnData conn = NewConnection("Single Plate");

            Solve(conn);
            Assert.True(Module1.IsCalcSuccessful(&conn.Handle->result));
            Assert.InRange(conn.Handle->result.maxResUC, 0.01, 1.0);

            conn.Inputs["Shear/0"] = "500";
            Solve(conn);
            Assert.Equal(1, conn.Handle->result.IsCalculated);
            Assert.False(Module1.IsCalcSuccessful(&conn.Handle->result));
            Assert.True(conn.Handle->result.maxResUC > 1);
        }

        [Fact]
        public void TheReportedCombinationIsTheWorstOne()
        {
            WorkSpace.CreateNewProject();
            Engine.CurrentProject.LoadCombinations.Add("LC 2");
            ConnData conn = NewConnection("Extended End Plate");
            conn.Inputs["Moment/1"] = "400";

            Solve(conn);

            Assert.Equal(2, conn.Handle->result.maxResLC);
            double worst = conn.Checks.Max(c => c.UnityCheck);
            Assert.Equal(worst, conn.Handle->result.maxResUC);
            Assert.Equal(1, conn.Checks.Single(c => c.UnityCheck == worst).Combination);
        }

        [Fact]
        public void AGroupsResultIsItsWorstConnections()
        {
            WorkSpace.CreateNewProject();
            ConnData passing = NewConnection("Double Angle");
            ConnData failing = NewConnection("Double Angle");
            failing.Inputs["Shear/0"] = "300";

            new FormCalculator(passing.Group.Handle).ShowDialog();

            CalcConnResult* group = &passing.Group.Handle->result;
            Assert.False(Module1.IsCalcSuccessful(group));
            Assert.Equal(failing.Handle->result.maxResUC, group->maxResUC);
            Assert.True(Module1.IsCalcSuccessful(&passing.Handle->result));
        }

        [Fact]
        public void AnInputThatLeavesNoStrengthGivesTheErrorState()
        {
            WorkSpace.CreateNewProject();
            ConnData conn = NewConnection("Single Plate");
            conn.Inputs["Plate Length"] = "1";

            Solve(conn);

            Assert.Equal(1, conn.Handle->result.IsCalculated);
            Assert.NotEqual(CalcConnResult.rcCalcOk, conn.Handle->result.mCalcMode);
            Assert.Equal(CalcConnResultValue.eRadFailed, conn.Handle->result.CalcResult);
            Assert.False(Module1.IsCalcSuccessful(&conn.Handle->result));
            Assert.Equal(0, conn.Handle->result.maxResUC);
        }

        [Fact]
        public void RecalculateInTheTreesMenuWithNoNodeSelectedSolvesNothing()
        {
            WorkSpace.CreateNewProject();
            ConnData conn = NewConnection("Single Plate");
            using (ConnectionView.ConnectionTree tree = new ConnectionView.ConnectionTree())
            {
                MenuItem recalculate = (MenuItem)typeof(ConnectionView.ConnectionTree).GetField("mnuCalc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(tree);
                Assert.Equal("Recalculate", recalculate.Text);

                recalculate.PerformClick();
            }
            Assert.Equal(0, conn.Handle->result.IsCalculated);
        }

        [Fact]
        public void ACancelledProjectSolveLeavesTheRestUnsolvedAndTheNextSolveRuns()
        {
            WorkSpace.CreateNewProject();
            ConnData[] conns = { NewConnection("Single Plate"), NewConnection("Single Plate"), NewConnection("Single Plate") };
            FormCalculator calculator = new FormCalculator(false);
            Label status = StartTests.Find<Label>(calculator);
            int steps = 0;
            status.TextChanged += delegate
            {
                if (++steps == 2)
                    StartTests.Find<Button>(calculator).PerformClick();
            };

            calculator.ShowDialog();

            Assert.Equal(new[] { 1, 0, 0 }, conns.Select(c => c.Handle->result.IsCalculated));
            new FormCalculator(false).ShowDialog();
            Assert.Equal(new[] { 1, 1, 1 }, conns.Select(c => c.Handle->result.IsCalculated));
        }
    }
}
