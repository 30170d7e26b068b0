/*
 * Bundles a patient identification with DAT and related-encounter strings and gives the bundle
 * value equality, hashing, ordering and copying. Equality and ordering look at the same three
 * parts in the same order: the identification, then the DAT, then the related encounters. Because
 * the identification's own equality ignores the CSN, two contexts that differ only in CSN count as
 * equal.
 */
using System;

namespace Epic.Clinical.ICU {
    /// <summary>
    /// Class for storing basic patient data like patient id, dat and related encounters
    /// </summary>
    public class PatientDataContext : IComparable<PatientDataContext> {
        public PatientIdentification PatientID { get; private set; }
        public string PatientDAT { get; private set; }
        public string RelatedEncounters { get; private set; }

        /// <summary>
        /// Related encounters default to an empty string; all arguments are stored as given, so a
        /// null DAT or encounters value stays null.
        /// </summary>
        public PatientDataContext(PatientIdentification id, string patientDAT, string relatedEncounters ="") {
            PatientID = id;
            PatientDAT = patientDAT;
            RelatedEncounters = relatedEncounters;
        }

        public override bool Equals(object obj) {
            PatientDataContext patientDataContext = obj as PatientDataContext;
            if (patientDataContext == null) {
                return false;
            }

            // The PatientID comparison uses PatientIdentification's == operator, which compares
            // only the ID and environment.
            return patientDataContext.PatientID == this.PatientID 
                && patientDataContext.PatientDAT == this.PatientDAT
                && patientDataContext.RelatedEncounters == this.RelatedEncounters;
        }

        public override int GetHashCode() {
            // The tuple hash delegates to PatientIdentification.GetHashCode, which also skips the
            // CSN, keeping the hash consistent with Equals.
            return Tuple.Create(PatientID, PatientDAT, RelatedEncounters).GetHashCode();
        }

        public override String ToString() {
            return "[" + PatientID.ToString() + ", " + PatientDAT + ", " + RelatedEncounters + ']';
        }


        /// <summary>
        /// Each later field is consulted only when the earlier ones are equal. For example, with
        /// equal identifications and DATs "A" and "B", the culture-sensitive string comparison of
        /// the DATs returns a negative value.
        /// </summary>
        public int CompareTo(PatientDataContext other) {
            if(this.PatientID != other.PatientID) {
                return this.PatientID.CompareTo(other.PatientID);
            }
            else if(this.PatientDAT != other.PatientDAT) {
                return this.PatientDAT.CompareTo(other.PatientDAT);
            }
            return this.RelatedEncounters.CompareTo(other.RelatedEncounters);   
        }

        /// <summary>
        /// Create new instance with copy of fields
        /// </summary>
        public PatientDataContext Clone() {
            // Only the identification needs copying, because both strings are immutable and can be
            // shared.
            return new PatientDataContext(this.PatientID.Clone(), this.PatientDAT, this.RelatedEncounters);
        }


        public static bool operator ==(PatientDataContext left, PatientDataContext right) {
            // Casting to object avoids recursing into this operator.
            if((object)left == null) {
                if((object)right == null) {
                    return true;
                }

                return false;
            }

            return (left.Equals(right));
        }

        public static bool operator !=(PatientDataContext left, PatientDataContext right) {
            return !(left == right);
        }
    }
}
