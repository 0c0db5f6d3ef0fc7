/*
 * Models a storage depot as a label, owning server, status, overflow-depot id and a list of
 * DepotDisk entries. Other values are derived from that list rather than stored: the earliest disk
 * creation time, and the active primary and secondary disks, each being the first disk of its type
 * not marked Removed. The drive paths are built from those active disks. The list starts as an
 * empty array, so AddDepotDisk swaps it for a writable List before the first add.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Depot
{
    /// <summary>
    ///   Attributes of a Depot
    /// </summary>
    [ItemAttribute("Depot", true, new string[] { })]
    [Serializable]
    public class Depot : ObjectBase
    {
        #region Private Fields

        private string m_label;
        private IList<DepotDisk> m_depotDisks;

        #endregion

        #region Constructors

        /// <summary>
        ///   Initializes a new instance of the <see cref="Depot" /> class.
        /// </summary>
        public Depot()
        {
            // A zero-length array reports IsReadOnly through IList, so the first AddDepotDisk call
            // copies it into a List before adding.
            m_depotDisks = new DepotDisk[0];
            // Guid.Empty is already a Guid's default, so this only makes the starting value
            // explicit.
            OverflowDepotId = Guid.Empty;
        }

        #endregion

        #region Public Properties

        [FieldAttribute("Label")]
        public string Label
        {
            get { return m_label; }
            set { m_label = value; }
        }

        [FieldAttribute("ServerId")]
        public Guid ServerId { get; set; }

        [FieldAttribute("Status", Type = typeof (DepotStatus))]
        public DepotStatus Status { get; set; }

        [FieldAttribute("OverflowDepotId")]
        public Guid OverflowDepotId { get; set; }

        /// <summary>
        ///   Gets or sets the depot disks.
        /// </summary>
        /// <value>The depot disks.</value>
        public IList<DepotDisk> DepotDisks
        {
            get { return m_depotDisks; }
            set { m_depotDisks = value; }
        }

        public DateTime CreateTime
        {
            // Scans every disk, Removed ones included, and keeps the smallest CreatedOn. With
            // disks created on day 5 and day 2 the result is day 2; with no disks it returns
            // DateTime.MaxValue.
            get
            {
                DateTime createTime = DateTime.MaxValue;
                foreach (var disk in m_depotDisks)
                {
                    createTime = disk.CreatedOn < createTime ? disk.CreatedOn : createTime;
                }
                return createTime;
            }
        }

        public void AddDepotDisk(DepotDisk depotDisk)
        {
            // Arrays and other read-only lists reject Add, so their contents are first copied into
            // a new List. A writable list is appended to in place.
            if (DepotDisks != null && DepotDisks.IsReadOnly)
                DepotDisks = new List<DepotDisk>(DepotDisks);
            DepotDisks.Add(depotDisk);
        }

        #endregion

        /// <summary>
        ///   Get the primary disk of the depot
        /// </summary>
        public DepotDisk PrimaryDisk
        {
            get
            {
                // Picks the first disk in list order whose type is primary and whose status is
                // anything but Removed, or null when none matches.
                return m_depotDisks.Where(e => e.Type == DiskType.PrimaryDisk)
                    .Where(e => e.Status != DiskStatus.Removed).FirstOrDefault();
            }
        }

        /// <summary>
        ///   Get the second disk of the depot
        /// </summary>
        public DepotDisk SecondaryDisk
        {
            get
            {
                // Uses the same rule as PrimaryDisk with the secondary type, so a Removed
                // secondary is never returned.
                return m_depotDisks.Where(depotDisk => depotDisk.Type == DiskType.SecondaryDisk)
                    .Where(depotDisk => depotDisk.Status != DiskStatus.Removed)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        ///   Get the primary disk path
        /// </summary>
        public string PrimaryPath
        {
            // PrimaryDisk must be non-null here, since its members are read directly. For drive
            // letter D and root data, this yields D, a colon, the platform separator, then data.
            get { return string.Format("{0}:{1}{2}", PrimaryDisk.DriveLetter, Path.DirectorySeparatorChar, PrimaryDisk.Root); }
        }

        /// <summary>
        ///   Get the secondary disk path
        /// </summary>
        public string SecondaryPath
        {
            get { return string.Format("{0}:{1}{2}", SecondaryDisk.DriveLetter, Path.DirectorySeparatorChar, SecondaryDisk.Root); }
        }
    }
}
