using System.Runtime.Serialization;
using Epic.Clinical.ICU;

namespace Epic.Clinical.OR.Flightboard.Timeout
{
    /// <summary>
    /// The answer state of one time-out question (which question, and its raw answers) as the
    /// client holds it when it reports a change.
    /// </summary>
    [DataContract]
    public class TimeoutQuestionState : ECFObject
    {
        public TimeoutQuestionState()
        {
        }

        public TimeoutQuestionState(TimeoutQuestion question)
        {
            INI = question.INI;
            Item = question.Item;
            RawAnswers = question.RawAnswers;
        }

        [DataMember] public string INI { get; set; }
        [DataMember] public int Item { get; set; }
        [DataMember] public string RawAnswers { get; set; }
    }
}
