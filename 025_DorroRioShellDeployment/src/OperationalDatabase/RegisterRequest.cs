using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Epic.Release.Data;

namespace DorroRio.Shell.Deployment.OperationalDatabase
{
	/// <summary>
	/// A request to register an application with the Operational Database.
	/// </summary>
	[Serializable]
	[DataContract]
	public class RegisterRequest
	{
		/// <summary>
		/// Compares WebSUs and ServerDependencies by their string elements, ignoring case, rather
		/// than by list reference.
		/// </summary>
		private static readonly CollectionContentEqualityComparer<List<string>, string> StringListComparer =
			new CollectionContentEqualityComparer<List<string>, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// The urls that are supported by the application.
		/// </summary>
		[DataMember]
		public string Url { get; set; }

		/// <summary>
		/// The external urls are accessed by external sources such as a browser, third party process, or user.
		/// </summary>
		[DataMember]
		public string ExternalUrl { get; set; }

		/// <summary>
		/// The version of the application.
		/// </summary>
		[DataMember]
		public string Version { get; set; }
		
		/// <summary>
		/// List of WebSUs that were executed on a site to update it. In format of [ProductName]-[UpdatePackageName], E.g. "Core-89do9d88ye8" or "Cadence-Filing-Test:897ty8".
		/// </summary>
		[DataMember]
		public List<string> WebSUs { get; set; }
		
		/// <summary>
		/// Flag indicating whether to remove url when it is empty.
		/// </summary>
		[DataMember]
		public bool RemoveEmptyUrls { get; set; }

		/// <summary>
		/// This property has been deprecated since version 2017.
		/// The client dependencies of the associated application and their corresponding IULevel formatted as <update name, IULevel>
		/// </summary>
		[DataMember]
		public Dictionary<string, string> ClientDependencies
		{
			// Derived from AllClientDependencies on every read, keeping only entries whose
			// ProductName is "Hyperspace" in any casing. For example, Name "A", ProductName
			// "hyperspace", IULevel 5 yields "A" -> "5".
			get
			{
				// if all dependencies isn't specified (i.e. Hyperspace version <= "2017.2.3.21" when this was added)
				// then the client dependencies aren't transmitted, so return null
				if (AllClientDependencies == null)
				{
					return null;
				}

				// A new dictionary is built on each access, so changes to it are not kept.
				Dictionary<string, string> updates = new Dictionary<string, string>();
				foreach (UpdateData update in AllClientDependencies)
				{
					if (!string.Equals(update.ProductName, "Hyperspace", StringComparison.InvariantCultureIgnoreCase))
					{
						continue;
					}

					// Dictionary.Add throws ArgumentException if two Hyperspace updates share a
					// Name.
					updates.Add(update.Name, update.IULevel.ToString());
				}

				return updates;
			}
		}

		/// <summary>
		/// The client dependencies of the associated application that are part of the "Hyperspace" product and their corresponding IULevel formatted as <update name, IULevel>
		/// Available in products >= "2017.2.3.21"
		/// </summary>
		[DataMember]
		public IList<UpdateData> AllClientDependencies { get; set; }

		/// <summary>
		/// The server dependencies of the associated application, formatted as string[].
		/// </summary>
		[DataMember]
		public List<string> ServerDependencies { get; set; }
		
		/// <summary>
		/// Determines whether this object has equivalent values to another.
		/// </summary>
		public override bool Equals(object obj)
		{
			RegisterRequest other = obj as RegisterRequest;

			// Url and ExternalUrl must match case-sensitively; Version matches ignoring case.
			if (other == null // rejects objects that are not the same type
				|| other.GetType() != this.GetType() // rejects objects that are not the same type
				|| !StringComparer.Ordinal.Equals(other.Url, this.Url)
				|| !StringComparer.Ordinal.Equals(other.ExternalUrl, this.ExternalUrl)
				|| !StringComparer.OrdinalIgnoreCase.Equals(other.Version, this.Version)
				|| other.RemoveEmptyUrls != this.RemoveEmptyUrls
				|| !StringListComparer.Equals(other.WebSUs, this.WebSUs)
				|| !StringListComparer.Equals(other.ServerDependencies, this.ServerDependencies))
			{
				return false;
			}

			// ClientDependencies is null only when AllClientDependencies is null, so two requests
			// match here only if both lack it.
			if (this.ClientDependencies == null || other.ClientDependencies == null)
			{
				return this.ClientDependencies == null && other.ClientDependencies == null;
			}

			// Keys are compared ignoring case. A non-empty symmetric difference means one side has
			// a dependency the other lacks.
			HashSet<string> clientDependencyKeys = new HashSet<string>(this.ClientDependencies.Keys, StringComparer.OrdinalIgnoreCase);
			clientDependencyKeys.SymmetricExceptWith(other.ClientDependencies.Keys);
			if (clientDependencyKeys.Count > 0)
			{
				return false;
			}

			Dictionary<string, string> otherClientDependencies = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (KeyValuePair<string, string> otherDependency in other.ClientDependencies)
			{
				otherClientDependencies[otherDependency.Key] = otherDependency.Value;
			}

			foreach (string clientDependency in this.ClientDependencies.Keys)
			{
				if (!StringComparer.OrdinalIgnoreCase.Equals(otherClientDependencies[clientDependency], this.ClientDependencies[clientDependency]))
				{
					return false;
				}
			}
			
			return true;
		}

		/// <summary>
		/// Gets the hash code for this instance.
		/// </summary>
		/// <returns>
		/// A 32-bit signed integer that is the hash code for this instance.
		/// </returns>
		public override int GetHashCode()
		{
			// Client dependencies are left out. Every value hashed is also compared in Equals with
			// the same comparer, so equal requests still hash alike.
			return EqualityHelper.CompositeHashCode(StringComparer.Ordinal.GetHashCode(this.Url),
				StringComparer.Ordinal.GetHashCode(this.ExternalUrl),
				this.RemoveEmptyUrls.GetHashCode(),
				StringComparer.OrdinalIgnoreCase.GetHashCode(this.Version),
				StringListComparer.GetHashCode(this.WebSUs),
				StringListComparer.GetHashCode(this.ServerDependencies));
		}
	}
}
