using System;
using Epic.Release.Data;

namespace Epic.Release.Deployment
{
	/// <summary>
	/// Base class for a builder for an installable package.
	/// </summary>
	public abstract class InstallablePackageBuilderBase : SerializedBuilderBase<IInstallable>
	{
	}

	/// <summary>
	/// Base class for a builder for an installable package.
	/// </summary>
	/// <typeparam name="T">Type of installable package.</typeparam>
	public abstract class InstallablePackageBuilderBase<T> : SerializedBuilderBase<T, IInstallable>
	{
	}
}
