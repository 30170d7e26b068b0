/*
 * When the type is first used, its static constructor reads the executing assembly's
 * target-framework attribute and stores the framework name in the current AppDomain's data under
 * TargetFrameworkName.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace DorroRio
{
    [ComVisible(false)]
    public class InteropAppDomainManager : AppDomainManager
    {
        static InteropAppDomainManager()
        {
            TargetFrameworkAttribute fxAttr = (TargetFrameworkAttribute)Assembly.GetExecutingAssembly().GetCustomAttribute(typeof(TargetFrameworkAttribute));
            AppDomain.CurrentDomain.SetData("TargetFrameworkName", fxAttr.FrameworkName);
        }
    }
}
