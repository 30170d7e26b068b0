/*
 * Deletes generated web API assemblies in parallel, each followed by its matching models assembly.
 * The category is taken from the file name: "WebApi.Orders.Generated.Services.dll" gives "Orders",
 * so "Orders.GeneratedModels.dll" is deleted from "..\..\Services" relative to that file's folder,
 * if present. A name that does not parse deletes only the web API file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Epic.Release.IO;

namespace Epic.EnterpriseServices.Deployment.InstanceHelpers
{
    internal class InstanceWebApiDllRemover
    {
        private readonly IEnumerable<FileInfo> _webApiDllPaths;

        public InstanceWebApiDllRemover(IEnumerable<FileInfo> webApiDllPaths)
        {
            if (webApiDllPaths == null)
            {
                throw new ArgumentNullException(nameof(webApiDllPaths));
            }

            _webApiDllPaths = webApiDllPaths;
        }

        internal void Run()
        {
            // Files are handled independently; any exception from a delete surfaces from
            // Parallel.ForEach as an AggregateException once the loop ends.
            Parallel.ForEach(_webApiDllPaths, webApiDllPath =>
            {
                FileSystemOperations.RobustDeleteFile(webApiDllPath.FullName);
                DeleteModelsDllIfExists(webApiDllPath.FullName);
            });
        }

        private void DeleteModelsDllIfExists(string webApiDllPath)
        {
            var categoryName = TryGetCategoryNameFromWebApiDll(webApiDllPath);

            if (!string.IsNullOrEmpty(categoryName))
            {
                var servicesFolder = Path.GetDirectoryName(webApiDllPath);

                var modelsDllName = GetModelsDllNameFromCategory(categoryName);
                var modelsDllPath = FileSystemOperations.CombinePath(servicesFolder, "..\\..\\Services", modelsDllName);

                if (File.Exists(modelsDllPath))
                {
                    FileSystemOperations.RobustDeleteFile(modelsDllPath);
                }
            }
        }

        private string TryGetCategoryNameFromWebApiDll(string webApiDllPath)
        {
            try
            {
                var fileName = Path.GetFileName(webApiDllPath);
                // The "WebApi." prefix is assumed, not checked. A name without the
                // ".Generated.Services.dll" suffix makes IndexOf return -1, so Substring throws
                // and the catch below returns empty. Trim removes dots left at either end.
                var categoryName = fileName.Substring("WebApi.".Length);
                categoryName = categoryName.Substring(0, categoryName.IndexOf(".Generated.Services.dll"));
                categoryName = categoryName.Trim('.');
                return categoryName;
            }
            catch
            {
                // If anything unexpected arises, do no harm
                return string.Empty;
            }
        }

        private string GetModelsDllNameFromCategory(string categoryName)
        {
            return $"{categoryName}.GeneratedModels.dll";
        }
    }
}
