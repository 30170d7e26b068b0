using DorroRio;
using DorroRio.Security;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Epic.Clinical.ICU
{
    /// <summary>
    /// One question of the time-out checklist. The same type is used both to save an answer and to
    /// return it.
    /// </summary>
    [DataContract]
    public class TimeoutQuestion : ECFResponse, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Static and shared by every instance in the process, across all checklists. It tracks the
        /// instance that was last set current.
        /// </summary>
        private static TimeoutQuestion CurrentQuestion;
        #region Parameters
        private string _ini;
        /// <summary>
        /// Gets or sets the parameter that describe specified question.
        /// This parameter is required in the request when saving the answer
        /// The same parameter is returned in the response as well
        /// </summary>
        [DataMember]
        public string INI
        {
            get { return _ini; }
            set
            {
                _ini = value;
                this.NotifyPropertyChanged("INI");
            }
        }

        private int _item;
        /// <summary>
        /// Gets or sets the parameter that describes precise question under the above INI
        /// This parameter is required in the request when saving the answer
        /// The same parameter is returned in the response as well
        /// </summary>
        [DataMember]
        public int Item
        {
            get { return _item; }
            set
            {
                _item = value;
                this.NotifyPropertyChanged("Item");
            }
        }

        private string _prompt;
        /// <summary>
        /// Gets or sets the prompt, e.g. the question that's asked to the user
        /// This parameter must be provided in the response
        /// </summary>
        [DataMember]
        public string Prompt
        {
            get { return _prompt; }
            set
            {
                _prompt = value;
                NotifyPropertyChanged("Prompt");
            }
        }

        private string _summary;
        /// <summary>
        /// Gets or sets the string that's shown when question is not current. Could be blank - page shows "--" instead
        /// </summary>
        [DataMember]
        public string Summary
        {
            get { return _summary; }
            set
            {
                _summary = value;
                NotifyPropertyChanged("Summary");
            }
        }

        private string _reportLabel;
        [DataMember]
        public string ReportLabel
        {
            get { return _reportLabel; }
            set
            {
                _reportLabel = value;
                NotifyPropertyChanged("ReportLabel");
            }
        }

        private string _reportResult;
        [DataMember]
        public string ReportResult
        {
            get { return _reportResult; }
            set
            {
                _reportResult = value;
                NotifyPropertyChanged("ReportResult");
            }
        }

        private string _rawAnswers;
        [DataMember]
        public string RawAnswers
        {
            get { return _rawAnswers; }
            set
            {
                _rawAnswers = value;
                NotifyPropertyChanged("RawAnswers");
            }
        }

        private string _answerText;
        /// <summary>
        /// Gets or sets the string that's shown when question is current.
        /// </summary>
        [DataMember]
        public string AnswerText
        {
            get { return _answerText; }
            set
            {
                _answerText = value;
                NotifyPropertyChanged("AnswerText");
            }
        }

        private int _alert;
        /// <summary>
        /// Gets or sets the question's alert level.
        /// 0 - NoAlert
        /// 1 - GreenCheck
        /// 2 - YellowCaution
        /// 3 - RedSTOP
        /// 4 - RedsmallSTOP,
        /// 5 - RedCdisTopCo,
        /// 6 - RedCdisBottomCo,
        /// 7 - RedCdisThreeAlerts
        /// </summary>
        [DataMember]
        public int Alert
        {
            // The getter is private, so callers read AlertLevel. The setter also raises AlertLevel
            // so bindings to the enum refresh.
            private get { return _alert; }
            set
            {
                _alert = value;
                NotifyPropertyChanged("Alert");
                NotifyPropertyChanged("AlertLevel");
            }
        }

        /// <summary>
        /// Gets or sets the question's alert level.
        /// NoAlert
        /// GreenCheck
        /// YellowCaution
        /// RedSTOP,
        /// RedsmallSTOP,
        /// RedCdisTopCo,
        /// RedCdisBottomCo,
        /// RedCdisThreeAlerts
        /// </summary>
        public AnswerAlertLevel AlertLevel
        {
            // A plain cast from the stored integer. A value outside the defined members still
            // casts without error and yields an unnamed enum value.
            get { return (AnswerAlertLevel)_alert; }
            // Routes through Alert so both change notifications fire.
            set { Alert = (int)value; }
        }

        private bool _isVisible;
        /// <summary>
        /// Gets or sets whether the answer is visible or not.
        /// </summary>
        [DataMember]
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                NotifyPropertyChanged("IsVisible");
            }
        }

        /// <summary>
        /// Used for sorting questions; the codes are not contiguous, with values 5 to 9 unused.
        /// </summary>
        private int _reportType;
        /// <summary>
        /// Gets or sets the reportType parameter. Used for sorting questions 
        /// 1 - assessment
        /// 2 - device and special circumstances
        /// 3 - checklist
        /// 4 - environment
        /// 10 - risk check
        /// </summary>
        [DataMember]
        public int ReportType
        {
            get { return _reportType; }
            set
            {
                _reportType = value;
                this.NotifyPropertyChanged("ReportType");
            }
        }

        private bool _isCurrent;

        /// <summary>
        /// Not a data member, so it is never serialized and is always false after deserialization.
        /// </summary>
        public bool IsCurrent
        {
            get { return _isCurrent; }
            set
            {
                // A non-short-circuit & is used, but both operands are plain booleans, so the
                // result is the same. Setting true clears the previous current question first.
                // That clearing call re-enters this setter with false.
                if (CurrentQuestion != null & value)
                {
                    CurrentQuestion.IsCurrent = false;
                }
                // Only setting true makes this instance the current question; setting false leaves
                // CurrentQuestion as it is.
                if (value)
                {
                    CurrentQuestion = this;
                }
                _isCurrent = value;
                NotifyPropertyChanged("IsCurrent");
            }
        }

        /// <summary>
        /// Serialized flag; its reading comes from the service side.
        /// </summary>
        private bool _notOnSmartForm;
        /// <summary>
        /// For non smart form answers: if the result is question will show an alert for next page.
        /// </summary>
        [DataMember]
        public bool NotOnSmartForm
        {
            get { return _notOnSmartForm; }
            set
            {
                _notOnSmartForm = value;
                NotifyPropertyChanged("NotOnSmartForm");
            }
        }

        #endregion
    }
}
