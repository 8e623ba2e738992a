/*
 * Holds the general description of a record as strings: the user, location, job description and a
 * note. Each is written through a set-only property into its own field.
 */
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class GeneralInfo : IGeneralInfo
    {
        /// <summary>
        /// All four fields start null and stay so until their setters are called, since the
        /// constructor assigns none of them.
        /// </summary>
        private string _user;
        private string _location;
        private string _jobDescription;
        private string _note;

        #region Accessors

        public string User
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _user = value; }
        }

        public string Location
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _location = value; }
        }

        public string JobDescription
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _jobDescription = value; }
        }

        public string Note
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _note = value; }
        }

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneralInfo()
        {
        }

        #endregion

    }
}
