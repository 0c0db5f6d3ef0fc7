/*
 * Describes disk volumes. DiskDrive holds drive letter, volume serial number, volume name and
 * total and free space as plain untagged properties. DepotDisk extends it with the owning depot's
 * id, a root folder, free-space thresholds, disk type, status and creation time, each tagged with
 * FieldAttribute. DepotDisk also builds a drive path from letter and root and offers a static
 * date-time text helper.
 */
using System;
using System.IO;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Depot
{
    [Serializable]
    public class DiskDrive : ObjectBase
    {
        #region Private Fields

        private string m_diskVolumeName;
        private string m_driveLetter;
        /// <summary>
        /// Space values are longs with no unit or range enforced by this class.
        /// </summary>
        private long m_totalSpace;
        private long m_freeSpace;
        private string m_volumeSerialNumber;

        #endregion

        #region Public Properties

        /// <summary>
        ///   Gets or sets the drive letter.
        /// </summary>
        /// <value>The drive letter.</value>
        public string DriveLetter
        {
            get { return m_driveLetter; }
            set { m_driveLetter = value; }
        }

        /// <summary>
        ///   Gets or sets the total space.
        /// </summary>
        /// <value>The total space.</value>
        public long TotalSpace
        {
            get { return m_totalSpace; }
            set { m_totalSpace = value; }
        }

        /// <summary>
        ///   Gets or sets the free space.
        /// </summary>
        /// <value>The free space.</value>
        public long FreeSpace
        {
            get { return m_freeSpace; }
            set { m_freeSpace = value; }
        }

        /// <summary>
        ///   Gets or sets the volume serial number.
        /// </summary>
        /// <value>The volume serial number.</value>
        public string VolumeSerialNumber
        {
            get { return m_volumeSerialNumber; }
            set { m_volumeSerialNumber = value; }
        }

        public string DiskVolumeName
        {
            get { return m_diskVolumeName; }
            set { m_diskVolumeName = value; }
        }

        #endregion
    }

    [ItemAttribute("DepotDisk", true, new string[] { })]
    [Serializable]
    public class DepotDisk : DiskDrive
    {
        #region Constructors

        public DepotDisk()
        {
            // New disks start as Available. Depot's PrimaryDisk and SecondaryDisk skip only
            // Removed disks, so a fresh disk of the right type is picked up at once.
            Status = DiskStatus.Available;
        }

        #endregion

        #region Public Properties

        [FieldAttribute("DepotId")]
        public Guid DepotId { get; set; }

        [FieldAttribute("Volume")]
        public string Volume { get; set; }

        [FieldAttribute("Root")]
        public string Root { get; set; }

        [FieldAttribute("VirtualPath")]
        public string VirtualPath { get; set; }

        [FieldAttribute("MinFreeSpace")]
        public long MinFreeSpace { get; set; }

        // MinFreeSpace and WarnFreeSpace are stored only; nothing here compares them with
        // FreeSpace.
        [FieldAttribute("WarnFreeSpace")]
        public long WarnFreeSpace { get; set; }

        [FieldAttribute("Type", Type = typeof(DiskType))]
        public DiskType Type { get; set; }

        [FieldAttribute("Status", Type = typeof(DiskStatus))]
        public DiskStatus Status { get; set; }

        // Depot.CreateTime reports the minimum of this value across a depot's disks.
        [FieldAttribute("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [FieldAttribute("VolumeName")]
        public string VolumeName { get; set; }
            
        public string DiskPath
        {
            get
            {
                // Both parts must be non-empty, otherwise null is returned instead of a partial
                // path. DriveLetter E with Root store gives E, a colon, the platform separator,
                // then store.
                if (!string.IsNullOrEmpty(DriveLetter) && !string.IsNullOrEmpty(Root))
                    return string.Format("{0}:{1}{2}", DriveLetter, Path.DirectorySeparatorChar, Root);
                return null;
            }
        }

        #endregion

        #region Public methods

        public static string FormatISODateTime(DateTime dateTime)
        {
            // Parts are written without zero padding, so month 3 and minute 5 appear as 3 and 5
            // rather than 03 and 05, and the text width varies.
            return string.Format("{0}-{1}-{2} {3}:{4}:{5}", dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
        }

        #endregion
    }
}
