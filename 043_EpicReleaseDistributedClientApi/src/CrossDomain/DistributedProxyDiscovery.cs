using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Registration;
using System.IO;
using Epic.Release.Distributed.ClientApi;

namespace Epic.Release.Distributed.ClientApi.CrossDomain
{
    /// <summary>
    /// API for discovering strongly typed proxy modules found within the
    /// Satellite directory. Note the assemblies will get copied across via
    /// ShadowCopy implemented in <see cref="Marshaller.CreateSatelliteDomain(string)"/> 
    /// </summary>
    internal class DistributedProxyDiscovery
        : MarshalByRefObject
    {
        #region API

        /// <summary>
        /// Constructs an object of type <typeparamref name="T"/> from the matching Proxy module
        /// within the .NET AppDomain. This means some type of *.dll will need to be exported from
        /// Satellite.exe with an exported interface of <typeparamref name="T"/>.
        /// </summary>
        /// <typeparam name="T">The proxy interface to resolve.</typeparam>
        /// <returns>A runtime proxy object that is of type <typeparamref name="T"/>.</returns>
        public T Get<T>()
        {
            // A new catalog and container are built on every call. Nothing is cached between
            // calls.
            var interfaceDef = InterfaceDiscoveryDefinition<T>();
            var directoryCatalog = DirectoryDiscoveryDefinition( interfaceDef );

            var container = new CompositionContainer( directoryCatalog );
            // Registers the container as an export of itself so that parts can import it.
            AttributedModelServices.ComposeExportedValue( container, container );

            // Throws unless exactly one export of T is found across all scanned assemblies.
            return container.GetExportedValue<T>();
        }

        /// <summary>
        /// Interface discovery rule. Essentially, we want to find Types that can be cast as <typeparamref name="T"/>
        /// and enable them for discovery via MEF.
        /// </summary>
        /// <typeparam name="T">The proxy interface to export.</typeparam>
        /// <returns>A registration builder for assisting in type discovery via MEF.</returns>
        private static RegistrationBuilder InterfaceDiscoveryDefinition<T>()
        {
            var registrationBuilder = new RegistrationBuilder();

            // Convention-based export, so implementations need no MEF attributes. Any type
            // deriving from or implementing T is exported as T.
            _ = registrationBuilder.ForTypesDerivedFrom<T>()
                                   .Export<T>();

            return registrationBuilder;
        }

        /// <summary>
        /// A simple aggregate catalog definition. This simply allows for finding types within
        /// Epic.Release.Distributed.*.dll filepaths in the AppDomain's application base.
        /// </summary>
        /// <param name="regBuilder">The interface discovery registration rule.</param>
        /// <returns>A discovery rule for DllCatalogs.</returns>
        private static AggregateCatalog DirectoryDiscoveryDefinition( RegistrationBuilder regBuilder )
        {
            // This runs inside the agent domain, so the base is the agent folder set when the
            // domain was created.
            var path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

            var aggregatedCatalog = new AggregateCatalog();
            // Only top-level files matching the pattern are scanned. If none match, the catalog is
            // empty and Get throws.
            foreach ( var filepath in Directory.GetFiles( path, @"Epic.Release.Distributed.*.dll" ) )
            {
                // Each matched file is loaded, and a file that fails to load makes the whole Get
                // call throw.
                aggregatedCatalog.Catalogs.Add( new AssemblyCatalog( filepath, regBuilder ) );
            }

            return aggregatedCatalog;
        }

        #endregion API
    }
}
