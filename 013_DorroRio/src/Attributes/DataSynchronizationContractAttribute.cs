using System;
using System.ComponentModel;

namespace DorroRio.Attributes
{
    /// <summary>
    /// This attribute is required for a class implementing ITrackableObject.
    /// Specifies ClientSynchronizationMode and DatabaseSynchronizationMode.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Class, 
        AllowMultiple=false, 
        Inherited=false
    )]
    public sealed class DataSynchronizationContractAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataSynchronizationContractAttribute"/> class.
        /// </summary>
        /// <param name="client">Specifies the <see cref="ClientSynchronizationMode"/>.</param>
        /// <param name="database">Specifies the <see cref="DatabaseSynchronizationMode"/>.</param>
        public DataSynchronizationContractAttribute(ClientSynchronizationMode client, DatabaseSynchronizationMode database)
        {
            // Both modes are required arguments, so a contract always states client and database
            // behaviour explicitly.
            this.Client = client;
            this.Database = database;
        }

        /// <summary>
        /// Gets <see cref="ClientSynchronizationMode"/>.
        /// </summary>
        public ClientSynchronizationMode Client { get; private set; }

        /// <summary>
        /// Gets <see cref="DatabaseSynchronizationMode"/>.
        /// </summary>
        public DatabaseSynchronizationMode Database { get; private set; }

        /// <summary>
        /// Gets or sets <see cref="StoreBehavior"/> Flags.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public StoreBehavior StoreBehavior { get; set; }
    }
}
