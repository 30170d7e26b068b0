// Stand-in for IIS's Microsoft.Web.Administration application pools: an <add name=.../> of <applicationPools> in
// applicationHost.config. IIS starts at boot the pools whose autoStart is not false; the stand-in reports that run
// state. Only the members the project calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Web.Administration
{
    public sealed class ApplicationPoolCollection : IEnumerable<ApplicationPool>
    {
        private readonly XElement _pools;

        internal ApplicationPoolCollection(XElement pools)
        {
            _pools = pools;
        }

        /// <summary>
        /// The pool of that name (case-insensitive), or null.
        /// </summary>
        public ApplicationPool this[string name] => this.FirstOrDefault(pool => string.Equals(pool.Name, name, StringComparison.OrdinalIgnoreCase));

        public IEnumerator<ApplicationPool> GetEnumerator()
        {
            return _pools.Elements("add").Select(element => new ApplicationPool(element, _pools.Element("applicationPoolDefaults"))).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public sealed class ApplicationPool
    {
        private readonly XElement _pool;
        private readonly XElement _defaults;

        internal ApplicationPool(XElement pool, XElement defaults)
        {
            _pool     = pool;
            _defaults = defaults;
        }

        public string Name => (string)_pool.Attribute("name");

        private bool AutoStart => (bool?)_pool.Attribute("autoStart") ?? (bool?)_defaults?.Attribute("autoStart") ?? true;

        public ObjectState State => AutoStart ? ObjectState.Started : ObjectState.Stopped;
    }
}
