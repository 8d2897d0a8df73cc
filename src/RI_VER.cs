using System;
using System.Collections.Generic;

namespace Norvador.PICkit3
{
    /// <summary>
    /// A class to contain and compare version information
    /// </summary>
    public class RI_VER : IComparable<RI_VER>,
                           IComparer<RI_VER>
    {
        /// <summary>
        /// The major version number
        /// </summary>
        public int Major;
        /// <summary>
        /// The minor version number
        /// </summary>
        public int Minor;
        /// <summary>
        /// The revision level
        /// </summary>
        public int Rev;
        /// <summary>
        /// The AlgType byte is only used for the JAM, EXEC and APP objects
        /// </summary>
        public int? AlgType = null;
        /// <summary>
        /// Returns a 32 bit number that is represented by the ToString()'s string
        /// </summary>
        public int NumericVersion
        {
            get
            {
                // Packs one byte per field: 1.10.21 gives 0x010A15. Values above 255 spill into
                // the next field's bits, so comparisons assume each field is in 0-255.
                return (Major << 16) | (Minor << 8) | Rev;
            }
        }
        /// <summary>
        /// Creates a Major, Minor, Rev version number
        /// </summary>
        public RI_VER()
        {
        }
        public RI_VER(int? AlgType, int Major, int Minor, int Rev)
        {
            this.AlgType = AlgType;
            this.Major = Major;
            this.Minor = Minor;
            this.Rev = Rev;
        }
        /// <summary>
        /// Returns a string representation of the version number.  The format
        /// is hex, MM.mm.rr where
        ///     MM is the major version number
        ///     mm is the minor version number
        ///     rr is the Revision.
        ///     
        /// A string might look like 01.0A.15 for Version 1.10 revision 21
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string Result;
            if (this.AlgType != null)
            {
                // For example, Major 1, Minor 10, Rev 21, AlgType 3 gives "01.0A.15-03".
                Result = String.Format("{0}.{1}.{2}-{3}", this.Major.ToString("X2"), this.Minor.ToString("X2"), this.Rev.ToString("X2"), ((int)this.AlgType).ToString("X2"));
            }
            else
            {
                Result = String.Format("{0}.{1}.{2}", this.Major.ToString("X2"), this.Minor.ToString("X2"), this.Rev.ToString("X2"));
            }
            return Result;
        }
        /// <summary>
        /// The algorithm type is placed in bits 24-31 above the numeric version, so it dominates
        /// the ordering. A null AlgType counts as 0. A null version counts as 0 and sorts as equal
        /// to 00.00.00 with no type.
        /// </summary>
        protected static int InternalCompare(RI_VER Version1, RI_VER Version2)
        {
            long IntVersion1 = (Version1 == null) ? 0 : ((((Version1.AlgType == null) ? 0 : (long)Version1.AlgType) << 24) | (long)Version1.NumericVersion);
            long IntVersion2 = (Version2 == null) ? 0 : ((((Version2.AlgType == null) ? 0 : (long)Version2.AlgType) << 24) | (long)Version2.NumericVersion);
            if (Version1 == null && Version2 == null)
            {
                return (0);
            }
            else if (Version1 == null)
            {
                return (-Math.Sign(IntVersion2));
            }
            else if (Version2 == null)
            {
                return (Math.Sign(IntVersion1));
            }
            // The packed values are compared as longs, so an AlgType of 0x80 or more still orders
            // above smaller types, and the result is -1, 0 or 1.
            return (IntVersion1.CompareTo(IntVersion2));
        }
        #region IComparer<RI_VER> Members

        public int Compare(RI_VER Version1, RI_VER Version2)
        {
            return InternalCompare(Version1, Version2);
        }
        #endregion
        #region IComparable<RI_VER> Members
        public int CompareTo(RI_VER Other)
        {
            return InternalCompare(this, Other);
        }
        #endregion

        #region operators
        /// <summary>
        /// The operators accept null on either side without throwing, because InternalCompare
        /// handles null. Only the relational operators are defined, so == still compares
        /// references.
        /// </summary>
        public static bool operator <(RI_VER Version1, RI_VER Version2)
        {
            return InternalCompare(Version1, Version2) < 0;
        }
        public static bool operator >(RI_VER Version1, RI_VER Version2)
        {
            return InternalCompare(Version1, Version2) > 0;
        }
        public static bool operator <=(RI_VER Version1, RI_VER Version2)
        {
            return InternalCompare(Version1, Version2) <= 0;
        }
        public static bool operator >=(RI_VER Version1, RI_VER Version2)
        {
            return InternalCompare(Version1, Version2) >= 0;
        }
        #endregion
    }
}
