/*
 * Fills a cluster model from one vSphere property-collector ObjectContent. It first checks that
 * the object's type is ClusterComputeResource, then copies the "name" and "host" properties into
 * Name and HostSystems and ignores any other property, and finally takes Id from the object
 * reference's value.
 */
using System;
using Vim25Api;

namespace Epic.EnterpriseMonitoring.ApplicationLogic.VSphere
{
    public class Cluster : ICluster
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public ManagedObjectReference[] HostSystems { get; set; }

        public void AddObjectContent(ObjectContent objectContent)
        {
            // A null objectContent or obj gives a null type, which fails the comparison below and
            // raises ArgumentException rather than a NullReferenceException.
            var type = objectContent?.obj?.type;
            if (!String.Equals(type, ObjectContentType))
            {
                throw new ArgumentException($"Expected {nameof(objectContent)} to be of type: {ObjectContentType}. Was {type}.");
            }

            foreach (var dynamicProperty in objectContent.propSet)
            {
                TryHandleSpecialCase(dynamicProperty);
            }

            Id = objectContent.obj.Value;
        }

        private bool TryHandleSpecialCase(DynamicProperty dynamicProperty)
        {
            switch (dynamicProperty.name)
            {
                case "name":
                    Name = (string)dynamicProperty.val;

                    return true;

                case "host":
                    HostSystems = (ManagedObjectReference[])dynamicProperty.val;

                    return true;

                default:
                    return false;
            }
        }

        private const string ObjectContentType = "ClusterComputeResource";
    }
}
