/*
 * Base for exam paper packages opened from a file path, keeping the paper id and path. Subclasses
 * supply the paper controller and question details, which the subclasses here fill in during Init.
 */
using System;
using System.Collections.Generic;

namespace DRAVOFEN.Student.PC.Core
{
    public abstract class PaperPackageResolver : AbstractPackageResolver, IDisposable
    {
        public Guid Id { get; private set; }

        public string FilePath { get; private set; }

        public PaperPackageResolver(Guid id, string path, string pwd = null)
            : base(path, pwd)
        {
            Id = id;
            FilePath = path;
        }

        public abstract PaperController PaperController { get; }

        public abstract List<View.QuestionGroupVo> Details { get; }
    }
}
