using System;

namespace Epic.EnterpriseMonitoring.ApplicationData
{
    /// <summary>
    /// Marks a class as a general check. Inherited = false means a subclass of a tagged class is
    /// not itself tagged, so each check class must carry its own attribute; AllowMultiple = false
    /// allows one mnemonic per class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class SPCheck
        : SPCheckBase
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="mnemonic">Check mnemonic</param>
        public SPCheck(string mnemonic)
            : base(mnemonic)
        {
            //  NOP
        }
    }

    /// <summary>
    /// Same rules as SPCheck, but the distinct type lets lookups tell cache checks apart from
    /// general and Windows checks.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class SPCacheCheck
        : SPCheckBase
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="mnemonic">Check mnemonic</param>
        public SPCacheCheck(string mnemonic)
            : base(mnemonic)
        {
            //  NOP
        }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class SPWinCheck
        : SPCheckBase
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="mnemonic">Check mnemonic</param>
        public SPWinCheck(string mnemonic)
            : base(mnemonic)
        {
            //  NOP
        }
    }

    /// <summary>
    /// Not sealed and usable on any target, so the three check kinds can share it.
    /// </summary>
    public class SPCheckBase
        : Attribute
    {
        private readonly string _mnemonic;

        /// <summary>
        ///     Default constructor
        /// </summary>
        public SPCheckBase()
        {
            _mnemonic = "";
        }


        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="mnemonic">Check mnemonic</param>
        public SPCheckBase(string mnemonic)
        {
            // Stored as given; a null mnemonic stays null, unlike the default constructor.
            _mnemonic = mnemonic;
        }

        /// <summary>
        ///     Get the check mnemonic from the instance
        /// </summary>
        public string Mnemonic => _mnemonic;
    }
}
