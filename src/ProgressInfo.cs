/*
 * Holds one snapshot of copy progress as plain read/write properties: file counts, size totals,
 * completion flag, status, type, message and timings; no property validates or derives from
 * another.
 */
using System;
namespace PELDEBEX.ServerCluster.Depot
{
    /// <summary>
    /// Serializable lets runtime serializers copy every private field, so renaming fields can break
    /// stored data.
    /// </summary>
    [Serializable]
    public class ProgressInfo
    {
        private long totalFiles;
        public long TotalFiles
        {
            get { return this.totalFiles; }
            set { this.totalFiles = value; }
        }

        private long copiedFiles;
        /// <summary>
        /// Nothing caps CopiedFiles at TotalFiles, so a ratio of the two needs a guard for zero.
        /// </summary>
        public long CopiedFiles
        {
            get { return this.copiedFiles; }
            set { this.copiedFiles = value; }
        }

        private long totalSizes;
        public long TotalSizes
        {
            get { return this.totalSizes; }
            set { this.totalSizes = value; }
        }

        private long copiedSizes;
        public long CopiedSizes
        {
            get { return this.copiedSizes; }
            set { this.copiedSizes = value; }
        }

        private Boolean isComplete;
        /// <summary>
        /// IsComplete is separate from Status; setting one leaves the other unchanged.
        /// </summary>
        public Boolean IsComplete
        {
            get { return this.isComplete; }
            set { this.isComplete = value; }
        }

        private ProgressStatus progressStatus;
        public ProgressStatus Status
        {
            get { return this.progressStatus; }
            set { this.progressStatus = value; }
        }

        private ProgressType type;
        /// <summary>
        /// Left unset, this reads Restore rather than Unknow, because Restore is the default enum
        /// value.
        /// </summary>
        public ProgressType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        private String message;
        public String Message
        {
            get { return this.message; }
            set { this.message = value; }
        }

        private TimeSpan remainingTime;
        /// <summary>
        /// Both TimeSpan properties start at TimeSpan.Zero; Message starts null.
        /// </summary>
        public TimeSpan RemainingTime
        {
            get { return this.remainingTime; }
            set { this.remainingTime = value; }
        }

        private TimeSpan elapseTime;
        public TimeSpan ElapseTime
        {
            get { return this.elapseTime; }
            set { this.elapseTime = value; }
        }

    }
}
