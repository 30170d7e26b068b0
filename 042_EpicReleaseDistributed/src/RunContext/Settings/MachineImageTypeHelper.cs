/*
 * Answers whether this machine is recorded as a non-persistent image by loading the saved image
 * info through its data accessor. Instances come only from the static factory, which uses the
 * current client context's registry module.
 */
using System;
using Epic.Release.Distributed.Registry;
using Epic.Release.Distributed.Settings;

namespace Epic.Release.Distributed.RunContext.Settings
{
    public class MachineImageTypeHelper
    {
        private readonly DataAccessor<ImageInfo> _imageInfoAccessor;

        private MachineImageTypeHelper(DataAccessor<ImageInfo> imageInfoAccessor)
        {
            _imageInfoAccessor = imageInfoAccessor ?? throw new ArgumentNullException(nameof(imageInfoAccessor));
        }

        public bool IsMachineNonPersistent()
        {
            ImageInfo? imageInfo = _imageInfoAccessor.Load();
            // No saved info (null) yields false, as does any image type other than NonPersistent.
            return imageInfo?.ImageType == MachineImageType.NonPersistent;
        }

        public static MachineImageTypeHelper GetMachineImageTypeHelper()
        {
            IClientContext clientContext = ClientContextFactory.GetClientContext();
            DataAccessor<ImageInfo> imageInfoAccessor = ImageInfo.GetDataAccessor(clientContext.RegistryModule);
            return new MachineImageTypeHelper(imageInfoAccessor);
        }
    }
}
