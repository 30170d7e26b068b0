using DorroRio.Services.SignalR;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.Services
{
  /// <summary>
  /// Class to define a SignalR topic
  /// </summary>
  public class SignalRTopic : IEquatable<SignalRTopic> // we need the equals method overload to for Topics to work with HashSets and such, otherwise they'd treat each instance as a different topic, even if they had identical key/subkeys
  {

    /// <summary>
    /// This key contains a ';', while patient subkeys also use ';' as a separator. Only the subkey
    /// is ever split, so the key is never parsed.
    /// </summary>
    public const string WORKSTATION_KEY = "EPICMONITOR;WORKSTATION";
    public const string PATIENT_KEY = "EPICMONITOR;PATIENT";

    /// <summary>
    /// Get topic key
    /// </summary>
    public string Key { get; }

    /// <summary>
    /// Get topic subkey
    /// </summary>
    public string Subkey { get; }

    /// <summary>
    /// Create a new topic
    /// </summary>
    public SignalRTopic(string key, string subkey)
    {
      Key = key;
      Subkey = subkey;
    }

    /// <summary>
    /// Convert topic to string
    /// </summary>
    public override string ToString()
    {
      // The result is used only in log messages, for example "EPICMONITOR;PATIENT - 123;2". It is
      // not parsed back into a topic.
      return Key + " - " + Subkey;
    }

    /// <summary>
    /// Create a copy of the current topic
    /// </summary>
    public SignalRTopic Clone()
    {
      return new SignalRTopic(Key, Subkey);
    }

    /// <summary>
    /// Precautionary KISS method to make sure everyone is using the same data type
    /// </summary>
    public Topic GetExternalTopic()
    {
      return new Topic(Key, Subkey);
    }

    /// <summary>
    /// Convert a list of topics into the topic type used by the SignalR client
    /// </summary>
    public static List<Topic> GetClientTopics(List<SignalRTopic> topics)
    {
      List<Topic> clientTopics = new List<Topic>();
      foreach (SignalRTopic topic in topics)
      {
        clientTopics.Add(topic.GetExternalTopic());
      }
      return clientTopics;
    }

    /// <summary>
    /// Get the workstation ID that has been embedded into the topic
    /// </summary>
    public string GetWorkstationId()
    {
      // This returns the subkey without checking the key, so on a patient topic the result is the
      // "patientID;context" string.
      return Subkey;
    }

    /// <summary>
    /// Get the workstation topic from a given WSID
    /// </summary>
    public static SignalRTopic GetWorkstationTopic(string workstationID)
    {
      if (String.IsNullOrWhiteSpace(workstationID))
      {
        throw new ArgumentException("Must provide a workstation ID when obtaining its SignalR topic");
      }
      return new SignalRTopic(WORKSTATION_KEY, workstationID);
    }

    /// <summary>
    /// Create patient subscription info
    /// </summary>
    public PatientSubscription GetPatientSubscription()
    {
      PatientIdentification[] patientIDs;
      IList<PatientContextEnum> contexts;
      // Extract patient-subscription info from the key and set it onto the result
      if (!String.IsNullOrWhiteSpace(Subkey))
      {
        // The subkey must split into exactly two parts. A patient ID that itself contains ';'
        // gives more parts and produces an empty subscription.
        string[] subkeyResults = Subkey.Split(new[] { ';' });

        // make sure the extracted subkey info looks appropriately split
        if (subkeyResults.Length == 2)
        {
          string patientIDText = subkeyResults[0];
          string contextText = subkeyResults[1];

          // parse the context from the subkey string
          Epic.Clinical.ICU.ICUMonitor.Utilities.MonitorUtilities.TryParseEnum(contextText, out PatientContextEnum context);

          // Only the patient ID is carried in the subkey, so the other two identification fields
          // are set to empty strings.
          var patientIdentification = new PatientIdentification(patientIDText, "", "");
          patientIDs = new PatientIdentification[] { patientIdentification };
          contexts = new List<PatientContextEnum> { context };
        }
        else
        {
          patientIDs = new PatientIdentification[0];
          contexts = new List<PatientContextEnum>();
        }
      }
      else
      {
        patientIDs = new PatientIdentification[0];
        contexts = new List<PatientContextEnum>();
      }

      return new PatientSubscription(patientIDs, contexts);
    }

    /// <summary>
    /// Create patient topic
    /// </summary>
    public static SignalRTopic GetPatientTopic(PatientIdentification patient, PatientContextEnum context)
    {
      if (patient == null || String.IsNullOrWhiteSpace(patient.PatientID))
      {
        throw new ArgumentException("Must provide a patient ID when gettings its SignalR topic");
      }

      // Embed the patient ID and context into the subkey, separated by semicolon
      // this is so that we can extract it into a PatientSubscription object very easily
      string subkey = String.Format("{0};{1}", patient.PatientID, (int)context);
      return new SignalRTopic(PATIENT_KEY, subkey);
    }

    #region PublicOverrides
    /// <summary>
    /// This allows us to make sure that a HashSet/Dictionary go/stays unique when based on topics - by default, if you don't define otherwise, it apparently only checks that
    /// the underlying objects/actual POINTERS are exactly the same rather than what they actually embed/what data they hold
    /// </summary>
    public bool Equals(SignalRTopic other)
    {
      if (other == null)
      {
        return false;
      }
      if (Key == other.Key && Subkey == other.Subkey)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Compared to another arbitrary object
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }

      SignalRTopic otherAsTopic = obj as SignalRTopic;
      if (otherAsTopic == null)
      {
        return false;
      }
      return Equals(otherAsTopic);
    }

    /// <summary>
    /// This defines how a HashSet/Dictionary stores an object of this type  (so it can equate two if the keys are the same)
    /// </summary>
    public override int GetHashCode()
    {
      // The hash is built from the same two fields that Equals compares, so equal topics always
      // hash alike. A tuple with null members still hashes without throwing.
      return (Key, Subkey).GetHashCode();
    }

    /// <summary>
    /// Operator override
    /// </summary>
    public static bool operator ==(SignalRTopic topic1, SignalRTopic topic2)
    {
      // Casting to object avoids calling this operator recursively. If either side is null,
      // Object.Equals returns true only when both are null.
      if (((object)topic1 == null) || ((object)topic2 == null))
        return Object.Equals(topic1, topic2);

      return topic1.Equals(topic2);
    }

    /// <summary>
    /// Operator override
    /// </summary>
    public static bool operator !=(SignalRTopic topic1, SignalRTopic topic2)
    {
      if (((object)topic1 == null) || ((object)topic2 == null))
        return !Object.Equals(topic1, topic2);

      return !(topic1.Equals(topic2));
    }
    #endregion
  }
}
