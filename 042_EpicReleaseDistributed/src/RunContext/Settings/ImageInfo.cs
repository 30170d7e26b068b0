/*
 * Holds a machine's image type together with its last parent and child update times and its list
 * of key-infrastructure GUIDs, persisted as ImageInfo.json through a data accessor. The image-type
 * setter is the only validation, and both constructors pass through it.
 */
using System;
using System.Collections.Generic;
using Epic.Release.Distributed.Registry;
using Epic.Release.Distributed.Settings;
using Newtonsoft.Json;

namespace Epic.Release.Distributed.RunContext.Settings
{
    public class ImageInfo
    {
        private MachineImageType _imageType;

        public ImageInfo(MachineImageType imageType)
            : this(imageType, null, null, Array.Empty<Guid>())
        {}

        [JsonConstructor]
        public ImageInfo(MachineImageType imageType, DateTime? lastParentRegistrationTime, DateTime? lastChildRegistrationTime, IList<Guid> epicKeyInfrastructureGuids)
        {
            ImageType = imageType;
            LastParentUpdateTime = lastParentRegistrationTime;
            LastChildUpdateTime = lastChildRegistrationTime;
            // A null list becomes an empty fixed-size array, so adding to it throws; assign a new
            // list instead.
            EpicKeyInfrastructureKeyGuids = epicKeyInfrastructureGuids ?? Array.Empty<Guid>();
        }

        public MachineImageType ImageType
        {
            get => _imageType;
            set
            {
                // Rejects None and any integer cast to the enum that names no member, so
                // deserialized data carrying either throws here.
                if (value == MachineImageType.None || !Enum.IsDefined(typeof(MachineImageType), value))
                {
                    throw new ArgumentOutOfRangeException(nameof(value));
                }

                _imageType = value;
            }
        }

        public DateTime? LastParentUpdateTime { get; set; }

        public DateTime? LastChildUpdateTime { get; set; }

        public IList<Guid> EpicKeyInfrastructureKeyGuids { get; set; }

        internal static DataAccessor<ImageInfo> GetDataAccessor(IRegistryModule registry)
        {
            return new DataAccessor<ImageInfo>("ImageInfo.json", registry);
        }
    }
}
