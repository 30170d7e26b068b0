/*
 * Carries the response objects for one bundled call as a fixed array of 20 slots, exposed as the
 * data members Response1 to Response20 so a data contract serializer reads and writes them as
 * separate named fields. CommandGroup.Execute builds one per chunk and calls SetResponse with each
 * command's position in that chunk, so slot i pairs with the i-th name and request in the chunk.
 * The same objects are then handed to the group command for the call. Slots that are never set
 * serialize as null.
 */
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    [DataContractAttribute]
    internal class GroupResponse
    {
        /// <summary>
        /// Must equal the number of ResponseN properties. CommandGroup caps each chunk at this
        /// size: with 45 commands it sends 20, then 12 (half of the 25 left), then 13.
        /// </summary>
        private const int CHUNK = 20;
        /// <summary>
        /// Fixed size, so slot indexes are stable and unset slots simply stay null.
        /// </summary>
        private object[] responseList = new object[CHUNK];

        public GroupResponse()
        {
        }

        /// <summary>
        /// A data contract serializer creates the object without running the constructor or field
        /// initializers, so without this hook the array would be null when the ResponseN setters
        /// run.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext context)
        {
            this.responseList = new object[CHUNK];
        }
        

#pragma warning disable 0649   // Never assigned to
#pragma warning disable 1591       //Prevent documentation warnings

        /// <summary>
        /// Each ResponseN property maps to slot N minus one. The getter feeds serialization and the
        /// setter is called during deserialization.
        /// </summary>
        [DataMemberAttribute]
        public object Response1
        {
            get
            {
                return GetResponse(0);
            }
            set
            {
                SetResponse(0, value);
            }
        }

        [DataMemberAttribute]
        public object Response2
        {
            get
            {
                return GetResponse(1);
            }
            set
            {
                SetResponse(1, value);
            }
        }

        [DataMemberAttribute]
        public object Response3
        {
            get
            {
                return GetResponse(2);
            }
            set
            {
                SetResponse(2, value);
            }
        }
        [DataMemberAttribute]
        public object Response4
        {
            get
            {
                return GetResponse(3);
            }
            set
            {
                SetResponse(3, value);
            }
        }
        [DataMemberAttribute]
        public object Response5
        {
            get
            {
                return GetResponse(4);
            }
            set
            {
                SetResponse(4, value);
            }
        }
        [DataMemberAttribute]
        public object Response6
        {
            get
            {
                return GetResponse(5);
            }
            set
            {
                SetResponse(5, value);
            }
        }

        [DataMemberAttribute]
        public object Response7
        {
            get
            {
                return GetResponse(6);
            }
            set
            {
                SetResponse(6, value);
            }
        }
        [DataMemberAttribute]
        public object Response8
        {
            get
            {
                return GetResponse(7);
            }
            set
            {
                SetResponse(7, value);
            }
        }
        [DataMemberAttribute]
        public object Response9
        {
            get
            {
                return GetResponse(8);
            }
            set
            {
                SetResponse(8, value);
            }
        }
        [DataMemberAttribute]
        public object Response10
        {
            get
            {
                return GetResponse(9);
            }
            set
            {
                SetResponse(9, value);
            }
        }

        [DataMemberAttribute]
        public object Response11
        {
            get
            {
                return GetResponse(10);
            }
            set
            {
                SetResponse(10, value);
            }
        }

        [DataMemberAttribute]
        public object Response12
        {
            get
            {
                return GetResponse(11);
            }
            set
            {
                SetResponse(11, value);
            }
        }

        [DataMemberAttribute]
        public object Response13
        {
            get
            {
                return GetResponse(12);
            }
            set
            {
                SetResponse(12, value);
            }
        }

        [DataMemberAttribute]
        public object Response14
        {
            get
            {
                return GetResponse(13);
            }
            set
            {
                SetResponse(13, value);
            }
        }

        [DataMemberAttribute]
        public object Response15
        {
            get
            {
                return GetResponse(14);
            }
            set
            {
                SetResponse(14, value);
            }
        }

        [DataMemberAttribute]
        public object Response16
        {
            get
            {
                // Response16 through Response20 are only reached when a chunk holds more than 15
                // commands, for example a 20-command chunk fills slots 0 to 19.
                return GetResponse(15);
            }
            set
            {
                SetResponse(15, value);
            }
        }

        [DataMemberAttribute]
        public object Response17
        {
            get
            {
                return GetResponse(16);
            }
            set
            {
                SetResponse(16, value);
            }
        }

        [DataMemberAttribute]
        public object Response18
        {
            get
            {
                return GetResponse(17);
            }
            set
            {
                SetResponse(17, value);
            }
        }

        [DataMemberAttribute]
        public object Response19
        {
            get
            {
                return GetResponse(18);
            }
            set
            {
                SetResponse(18, value);
            }
        }

        [DataMemberAttribute]
        public object Response20
        {
            get
            {
                return GetResponse(19);
            }
            set
            {
                SetResponse(19, value);
            }
        }

#pragma warning restore 0649   // Never assigned to
#pragma warning restore 1591

        /// <summary>
        /// An index below 0 or at or above CHUNK returns null, the same value as an unset slot, so
        /// callers cannot tell the two apart.
        /// </summary>
        internal object GetResponse(int num)
        {
            if(num < 0)
            {
                return null;
            }

            if(num >= CHUNK)
            {
                return null;
            }

            return this.responseList[num];
        }

        /// <summary>
        /// An index outside 0 to CHUNK minus 1 is ignored without error, so the object is not
        /// stored and reads back as null.
        /// </summary>
        internal void SetResponse(int num, object obj)
        {
            if(num < 0)
            {
                return;
            }

            if(num >= CHUNK)
            {
                return;
            }

            this.responseList[num] = obj;
        }
    }
}
