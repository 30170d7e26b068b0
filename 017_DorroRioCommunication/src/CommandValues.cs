using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace DorroRio.Communication
{
    //*****************************************************************************
    /// <summary>
    /// A way to do Tuples in 2.0.
    /// </summary>
    [DataContract]
    [SuppressMessage("Microsoft.Naming", "CA1005:AvoidExcessiveParametersOnGenericTypes", Justification = "The design of this class is meant to encoding an arbritrary number of arguments using templates")]
    public class CommandValues<TValue1Type, TValue2Type>
    {
        //*****************************************************************************
        /// <summary>
        /// Creates a new instance of the <see cref="CommandValues{TValue1Type,TValue2Type}"/> class.
        /// </summary>
        public CommandValues()
        {
        }

        //*****************************************************************************
        /// <summary>
        /// Creates a new instance of the <see cref="CommandValues{TValue1Type,TValue2Type}"/> class.
        /// </summary>
        public CommandValues(TValue1Type value1, TValue2Type value2)
        {
            Value1 = value1;
            Value2 = value2;
        }

        //*****************************************************************************
        [DataMember]
        public TValue1Type Value1 { get; set; }

        //*****************************************************************************
        [DataMember]
        public TValue2Type Value2 { get; set; }
    }

    //*****************************************************************************
    /// <summary>
    /// A way to do triples in 2.0.
    /// </summary>
    [DataContract]
    public class CommandValues<TValue1Type, TValue2Type, TValue3Type>
    {
        //*****************************************************************************
        /// <summary>
        /// Creates a new instance of the <see cref="CommandValues{TValue1Type,TValue2Type,TValue3Type}"/> class.
        /// </summary>
        public CommandValues()
        {
        }

        //*****************************************************************************
        /// <summary>
        /// Creates a new instance of the <see cref="CommandValues{TValue1Type,TValue2Type,TValue3Type}"/> class.
        /// </summary>
        public CommandValues(TValue1Type value1, TValue2Type value2, TValue3Type value3)
        {
            Value1 = value1;
            Value2 = value2;
            Value3 = value3;
        }

        //*****************************************************************************
        [DataMember]
        public TValue1Type Value1 { get; set; }

        //*****************************************************************************
        [DataMember]
        public TValue2Type Value2 { get; set; }

        //*****************************************************************************
        [DataMember]
        public TValue3Type Value3 { get; set; }

    }
}
