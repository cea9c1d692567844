using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelneRel.Data;
using Xunit;

namespace MelneRel.Tests
{
    public unsafe class RequestTests
    {
        static string TempPath(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        /// A project of one group with a single plate and a double angle designed for DALDEVAN member "beam-7", end 1.
        static string MakeProject(string path)
        {
            WorkSpace.AppProperties.DataBaseDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            WorkSpace.CreateNewProject();
            ConnectionTests.AddThroughChooser("Single Plate");
            ConnData member = ConnectionTests.AddThroughChooser("Double Angle");
            member.MemberGUID = "beam-7";
            member.MemberEnd = 1;
            Assert.True(WorkSpace.SaveProject(path));
            WorkSpace.CreateNewProject();
            return path;
        }

        static void Run(params string[] arguments)
        {
            using (Form owner = new Form())
            {
                owner.Show();
                WorkSpace.DoRequestActions(WorkSpace.AnalyzeInputParams(new DaldevanRequestParams(arguments)), owner);
                Application.DoEvents();
            }
        }

        [Fact]
        public void TheArgumentsOfABackgroundSolveRequestAreParsedWithoutTheSilentPair()
        {
            string[] arguments = { "MelneRel.exe", "-s", "0", "/data/bridge", "beam-7", "1", "-d", "-b", "-c" };

            DaldevanRequestParams request = new DaldevanRequestParams(arguments);

            using (FormMain form = new FormMain(new[] { "MelneRel.exe" }))
                Assert.True(form.SilentMode(arguments));
            Assert.Equal("/data/bridge", request.ProjectName);
            Assert.Equal("beam-7", request.memberGUID);
            Assert.Equal(1, request.memberEnd);
            Assert.True(request.bRequestFromDALDEVAN && request.runInBackground && request.solve);
            Assert.False(request.testMode);
        }

        [Fact]
        public void ABackgroundSolveRequestSolvesTheExchangedProjectAndWritesItsRcn()
        {
            string exchange = WorkSpace.AppProperties.ExchangeFileDir + WorkSpace.AppProperties.ExchangeFileName;
            string target = TempPath("");
            try
            {
                MakeProject(exchange);

                Run("MelneRel.exe", target, "beam-7", "1", "-d", "-b", "-c");

                Assert.All(Engine.CurrentProject.Groups[0].Conns, c => Assert.Equal(1, c.Handle->result.IsCalculated));
                string written = File.ReadAllText(target + ".rcn");
                Assert.Equal(2, written.Split(new[] { "<Result Status=\"Pass\"" }, StringSplitOptions.None).Length - 1);
            }
            finally
            {
                File.Delete(exchange);
                File.Delete(target + ".rcn");
            }
        }

        [Fact]
        public void ARequestForAMemberSelectsItsConnection()
        {
            string project = MakeProject(TempPath(".rcn"));

            Run("MelneRel.exe", project.Substring(0, project.Length - 4), "beam-7", "1", "-d");

            Assert.Equal("Double Angle 1", Engine.Selection.Conn.Name);
            Assert.Equal(project, Engine.CurrentProject.Path);
        }

        [Fact]
        public void ARequestForAMissingRcnGivesTheErrorAndReadsNothing()
        {
            WorkSpace.CreateNewProject();
            ProjectData current = Engine.CurrentProject;
            DaldevanRequestActions actions = WorkSpace.AnalyzeInputParams(new DaldevanRequestParams(new[] { "MelneRel.exe", TempPath(""), "beam-7", "1", "-d" }));

            Assert.True(actions.bError);
            Assert.Equal("RCN file does not exist.", actions.sMessage);
            WorkSpace.DoRequestActions(actions, null);
            Assert.Same(current, Engine.CurrentProject);
        }

        [Fact]
        public void TestModeWritesEachConnectionsResultWithTheGivenSolutionOptions()
        {
            string project = MakeProject(TempPath(".rcn"));
            string options = TempPath(".rcn");
            string output = TempPath(".txt");
            File.WriteAllText(options, "<MelneRelProject><CalcParams DesignCode=\"1\" /></MelneRelProject>");

            Run("MelneRel.exe", "test", "-", "0", "-t", project, output, options);

            string[] lines = File.ReadAllLines(output);
            Assert.Equal(new[] { "Single Plate 1", "Double Angle 1" }, lines.Select(l => l.Split('\t')[0]));
            Assert.All(lines, l => Assert.Equal("Pass", l.Split('\t')[1]));
            ConnData first = Engine.CurrentProject.Groups[0].Conns[0];
            Assert.Equal(first.Handle->result.maxResUC.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture), lines[0].Split('\t')[2]);
            Assert.Equal(1, Engine.CurrentProject.CalcParams->Params.DesignCode);
        }
    }
}
