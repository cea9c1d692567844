using System.ComponentModel;
using MelneRel.Common;

namespace ConnectionView
{
    /// <summary>
    /// The project's description as the grid shows it.
    /// </summary>
    public unsafe class GridableProjectNative
    {
        protected AppProjectDesc* _desc;

        public GridableProjectNative(AppProject* project)
        {
            _desc = Module1.GetProjectDesc(project);
        }

        [Category("Project"), ReadOnly(true)]
        public string Title { get { return StringUtil.StdToCli(&_desc->Title); } }

        [Category("Project"), ReadOnly(true)]
        public string Number { get { return StringUtil.StdToCli(&_desc->Number); } }

        [Category("Project"), ReadOnly(true)]
        public string Designer { get { return StringUtil.StdToCli(&_desc->Designer); } }

        [Category("Project"), ReadOnly(true)]
        public string Company { get { return StringUtil.StdToCli(&_desc->Company); } }

        [Category("Project"), ReadOnly(true)]
        public string Notes { get { return StringUtil.StdToCli(&_desc->Notes); } }
    }

    /// <summary>
    /// A project that came from DALDEVAN (format version 2 and up).
    /// </summary>
    public unsafe class GridableProjectDALDEVAN : GridableProjectNative
    {
        public GridableProjectDALDEVAN(AppProject* project)
            : base(project)
        {
        }
    }
}
