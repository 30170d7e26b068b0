/*
 * Deletes one file whose path is worked out at run time by evaluating the model's locator data.
 * Results are reported through the observable base's error and verbose callbacks. Execute resolves
 * the path first, and a blank result stops the run after a NotFound error. A file that is already
 * absent counts as deleted, so the success message is logged in that case too. A failed delete
 * becomes an error report and is not rethrown.
 */
using System;
using Epic.Release.Diagnostics;
using Epic.Release.Distributed.ActionData.Locators;
using Epic.Release.IO;

namespace Epic.Release.Distributed.Actions.IO
{
    internal class DeleteFileAtDynamicLocation : ObservableOperationBase
    {
        private readonly DeleteFileAtDynamicLocationModel _model;
        private readonly IFileSystemInfoFactory _fileInfoFactory;

        public DeleteFileAtDynamicLocation(DeleteFileAtDynamicLocationModel model, IFileSystemInfoFactory factory)
        {
            _model = model ?? throw new ArgumentNullException(nameof(model));
            _fileInfoFactory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        public override void Execute()
        {
            if (!TryResolveFilePath(out string filePath))
            {
                return;
            }

            IFileInfo fileInfo = _fileInfoFactory.GetFile(filePath);

            // Starting from "not exists" means a missing file skips the delete yet still reaches
            // the success message.
            bool deleted = !fileInfo.Exists;
            if (!deleted)
            {
                deleted = DeleteFile(fileInfo);
            }

            if (deleted)
            {
                OnVerbose("File at " + fileInfo.FullName + " successfully deleted.");
            }
        }

        private bool TryResolveFilePath(out string filePath)
        {
            var locator = new LocatorEvaluator(_model.LocatorData);
            // The subscription relays the locator's own messages only while it runs, and is
            // disposed before the path is checked.
            using (SubscribeTo(locator))
            {
                filePath = locator.Execute();
            }

            if (string.IsNullOrWhiteSpace(filePath))
            {
                OnError(new ErrorData(new Exception("No path found by locator"), string.Empty, ErrorDataType.NotFound, filePath));
                return false;
            }

            return true;
        }

        private bool DeleteFile(IFileInfo fileInfo)
        {
            try
            {
                fileInfo.Delete();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception from the delete is swallowed here; only its message reaches the
                // error report.
                OnError(Knowledgebase.GetFileOrDirectoryDeleteError(fileInfo.FullName, ex.Message, this));
                return false;
            }
        }
    }
}
