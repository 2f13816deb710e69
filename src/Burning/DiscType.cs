using System;
using CDBurnerXP.IO;

namespace CDBurnerXP.Burning
{
    /// <summary>
    /// A class model that describes a disc type.
    /// </summary>
    public class DiscType
    {
        // Constants

        /// <summary>
        /// Constant that indicates the write speed that equals 1x for CD burning, in kB per second.
        /// </summary>
        public const double CDBaseSpeedInKBs = 176.5;
        /// <summary>
        /// Constant that indicates the write speed that equals 1x for DVD burning, in kB per second.
        /// </summary>
        public const int DVDBaseSpeedInKBs = 1385;
        /// <summary>
        /// Constant that indicates the write speed that equals 1x for Bluray burning, in kB per second.
        /// </summary>
        public const int BDBaseSpeedInKBs = 4500;
        /// <summary>
        /// Constant that indicates the length of the lead-in and lead-out area on the disc, in bytes.
        /// </summary>
        public const int LeadInLeadOutSpace = 13824000;

        // -----------------------------

        private string description;
        /// <summary>
        /// Holds the full physical size, which is larger than the decimal figure shown in the
        /// label, so fit checks can use every byte.
        /// </summary>
        private long sizeInBytes;

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a Dual Layer DVD (8.5 GB).
        /// </summary>
        public static DiscType DVDDL
        {
            get
            {
                // The label shows a rounded decimal size (8.5 GB), while the stored size is the
                // exact capacity of 8543666176 bytes; the two are never equal, so compare against
                // SizeInBytes, not the label.
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("{0} Dual Layer ({1})"), "DVD DL", FormatFileSize.FormatDecimal(8500000000)), 8543666176);
            }
        }

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a Single Layer DVD (4.7 GB).
        /// </summary>
        public static DiscType DVD
        {
            get
            {
                // DVD-R and DVD+R both show "4.7 GB" but hold different byte counts (4706074624 vs
                // 4700372992), so they are kept as separate types.
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("{0} Single Layer ({1})"), "DVD-R", FormatFileSize.FormatDecimal(4700000000)), 4706074624);
            }
        }

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a Single Layer DVD+ (4.7 GB).
        /// </summary>
        public static DiscType DVDPlus
        {
            get
            {
                // This one is 5701632 bytes smaller than the DVD-R capacity, so a layout that fits
                // DVD-R can overflow DVD+R.
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("{0} Single Layer ({1})"), "DVD+R", FormatFileSize.FormatDecimal(4700000000)), 4700372992);
            }
        }

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a 99 minutes CD-R.
        /// </summary>
        public static DiscType CD99
        {
            get
            {
                // The stored size of 912384000 bytes exceeds the labelled 870000000, so the label
                // understates what the disc can hold.
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("CD {0}min ({1})"), "99", FormatFileSize.FormatDecimal(870000000)), 912384000);
            }
        }

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a 90 minutes CD-R.
        /// </summary>
        public static DiscType CD90
        {
            get
            {
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("CD {0}min ({1})"), "90", FormatFileSize.FormatDecimal(790000000)), 829440000);
            }
        }

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a 80 minutes CD-R.
        /// </summary>
        public static DiscType CD80
        {
            get
            {
                // 737280000 bytes is 360000 blocks of 2048 bytes, while the label shows the
                // rounded 700000000.
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("CD {0}min ({1})"), "80", FormatFileSize.FormatDecimal(700000000)), 737280000);
            }
        }

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a 74 minutes CD-R.
        /// </summary>
        public static DiscType CD74
        {
            get
            {
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("CD {0}min ({1})"), "74", FormatFileSize.FormatDecimal(650000000)), 681984000);
            }
        }

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a 63 minutes CD-R.
        /// </summary>
        public static DiscType CD63
        {
            get
            {
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("CD {0}min ({1})"), "63", FormatFileSize.FormatDecimal(553000000)), 580608000);
            }
        }

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a 21 minutes CD-R.
        /// </summary>
        public static DiscType CD21
        {
            get
            {
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("CD {0}min ({1})"), "21", FormatFileSize.FormatDecimal(185000000)), 193536000);
            }
        }

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a Dual Layer HD-DVD-ROM (30 GB).
        /// </summary>
        public static DiscType HDDVDDL
        {
            get
            {
                // Every getter returns a new instance, so a caller may change Description or
                // SizeInBytes without affecting other callers.
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("HD-DVD Dual Layer ({0})"), FormatFileSize.FormatDecimal(30000000000)), 33393473536);
            }
        }

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a Single Layer HD-DVD-ROM (15 GB).
        /// </summary>
        public static DiscType HDDVD
        {
            get
            {
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("HD-DVD Single Layer ({0})"), FormatFileSize.FormatDecimal(15000000000)), 15076554752);
            }
        }

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a Dual Layer Blu-Ray Disc (50 GB).
        /// </summary>
        public static DiscType BDDL
        {
            get
            {
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("Blu-Ray Disc Dual Layer ({0})"), FormatFileSize.FormatDecimal(50000000000)), 50050629632);
            }
        }

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a Blu-Ray Disc XL (100 GB).
        /// </summary>
        public static DiscType BDXL
        {
            get
            {
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("Blu-Ray Disc XL 100 GB ({0})"), FormatFileSize.FormatDecimal(100000000000)), 100103356416);
            }
        }

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a Blu-Ray Disc XL (128 GB).
        /// </summary>
        public static DiscType BDXL128
        {
            get
            {
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("Blu-Ray Disc XL 128 GB ({0})"), FormatFileSize.FormatDecimal(128000000000)), 128001769472);
            }
        }

        /// <summary>
        /// Gets a new <see cref="DiscType"/> instance that describes a Single Layer Blu-Ray Disc (25 GB).
        /// </summary>
        public static DiscType BD
        {
            get
            {
                return new DiscType(string.Format(Forms.BaseForm.RM.GetString("Blu-Ray Disc Single Layer ({0})"), FormatFileSize.FormatDecimal(25000000000)), 25025314816);
            }
        }

        /// <summary>
        /// Gets or sets a string description of what this <see cref="DiscType"/> instance is.
        /// </summary>
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        /// <summary>
        /// Gets or sets the total disc size in bytes.
        /// </summary>
        public long SizeInBytes
        {
            get
            {
                return sizeInBytes;
            }
            set
            {
                sizeInBytes = value;
            }
        }

        /// <summary>
        /// Initializes a new <see cref="DiscType"/> instance.
        /// </summary>
        public DiscType(string description, long sizeInBytes)
        {
            // No validation takes place, so a null description or a zero or negative size is
            // stored as given.
            this.description = description;
            this.sizeInBytes = sizeInBytes;
        }

        /// <summary>
        /// Gets the string description of this <see cref="DiscType"/> instance.
        /// </summary>
        public override string ToString()
        {
            // Combo boxes and lists show this text, so a null description shows as an empty entry.
            return description;
        }
    }
}
