/*
 * Carries one conditional-format rule: an id, a block of rows and columns from first to last, two
 * float values and a FormatType. Every property is write-only, so values set through this class
 * cannot be read back through its public members.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public class LDConditionalFormat
    {
        private int id;
        /// <summary>
        /// Nothing checks that RowFirst is at most RowLast, or that ColFirst is at most ColLast;
        /// each int is stored as given.
        /// </summary>
        private int rowFirst;
        private int rowLast;
        private int colFirst;
        private int colLast;
        private float valOne;
        private float valTwo;
        private FormatType format_Id;

        public int Id
        {
            set => id = value;
        }

        public int RowFirst
        {
            set => rowFirst = value;
        }

        public int RowLast
        {
            set => rowLast = value;
        }

        public int ColFirst
        {
            set => colFirst = value;
        }

        public int ColLast
        {
            set => colLast = value;
        }

        public float ValOne
        {
            set => valOne = value;
        }

        public float ValTwo
        {
            set => valTwo = value;
        }

        public FormatType fmtId
        {
            set => format_Id = value;
        }
    }
}
