/*
 * Holds a patient's ID, CSN and environment, where identity is defined by the ID and environment
 * alone. Equals, GetHashCode and CompareTo all ignore the CSN, which is the only property with a
 * public setter. The ID is trimmed on construction, so surrounding whitespace cannot make
 * otherwise equal identifications differ.
 */
using System;

namespace Epic.Clinical.ICU {
    /// <summary>
    /// Class for storing basic patient identifier data, like ID and CSN
    /// </summary>
    public class PatientIdentification : IComparable<PatientIdentification> {
        public PatientIdentification(String id = "", String csn="", String environment="") {
            // A null ID becomes an empty string, and " 123 " is stored as "123"; the CSN and
            // environment are kept as given, including null.
            PatientID = (id == null)? String.Empty: id.Trim();
            PatientCSN = csn;
            Environment = environment;
        }

        public String PatientID { get; private set; }
        public String PatientCSN { get; set; }
        public String Environment { get; private set; }

        public override bool Equals(object obj) {
            PatientIdentification patientID = obj as PatientIdentification;
            if (patientID == null) {
                return false;
            }

            return patientID.PatientID == this.PatientID && patientID.Environment == this.Environment;
        }

        public override int GetHashCode() {
            // Hashes the same two fields that Equals compares, so changing the CSN leaves the hash
            // unchanged.
            return Tuple.Create(PatientID, Environment).GetHashCode();
        }

        public override String ToString() {
            return "[" + PatientID  + ", " + PatientCSN + ", " + Environment + "]";
        }


        public int CompareTo(PatientIdentification other) {
            if (this.PatientID != other.PatientID) {
                return this.PatientID.CompareTo(other.PatientID);
            }

            // IDs are equal at this point, so the environment alone decides the order.
            return this.Environment.CompareTo(other.Environment);
        }

        public PatientIdentification Clone() {
            // A shallow copy is enough here, because all three fields are immutable strings.
            return (PatientIdentification)this.MemberwiseClone();
        }


        public static bool operator == (PatientIdentification left, PatientIdentification right) {
            // Casting to object avoids recursing into this operator.
            if ((object)left == null) {
                if ((object)right == null) {
                    return true;
                }

                return false;
            }

            return (left.Equals(right));
        }

        public static bool operator != (PatientIdentification left, PatientIdentification right) {
            return !(left == right);
        }
    }
}
