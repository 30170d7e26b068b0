/*
 * Holds one MUMPS value as either a decimal or a string and lazily derives and caches the other
 * form on first use. Arithmetic, relational operators and numeric casts read the value through
 * ToNumber, which keeps only the leading numeric prefix of a string, so "3abc" counts as 3 and
 * "abc" as 0. Equality, hashing, concatenation and the string methods read it through ToString,
 * which writes decimals in a trimmed form such as ".5" for 0.5. Collation in SortsAfter and
 * CompareTo depends on IsCanonical, which decides whether the string form is exactly how a number
 * would be written. The IConvertible members route to the same numeric and string conversions.
 */
using System;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Text;
using DorroRio.Attributes;
using DorroRio.Extensions;

/*******************************************************************************
The MVal class represents a single MUMPS variable, which must be a string or
number. The values of these types are stored by copy, not by reference, as in
MUMPS. Most operators can be used on MVal types, including arithmetic,
comparison, relational, and concatenation operators, and conversion operators
are also supported. MUMPS treats booleans as either 0 or 1, so an MVal created
with bool(true) will have a numeric value of 1, whereas an MVal created with
bool(false) will have a numeric value of 0.
*******************************************************************************/
namespace DorroRio.M {
  /// <summary>
  /// A class representing either a MUMPS string or number.
  /// Strings that while not technically canonical numbers (e.g. "1.000", "0123", or "-0.01") are considered numbers semantically.
  /// </summary>
  [NotBindable]
  [ClientObject("/Assets/Core/Scripts/Data/M/MVal:MVal")]
  [System.Serializable]
  public sealed class MVal : IComparable, IConvertible {

    // INTERNALS
    //

    private decimal?         _num;
    /// <summary>
    /// Together with _num, this is a cache: a number-built value starts with _str null and a
    /// string-built value starts with _num null, and EnsureString or EnsureNumber fills in the
    /// missing one on first use.
    /// </summary>
    private string           _str;
    /// <summary>
    /// Records whether the value was built from a number; equality between two MVals is numeric
    /// only when both have this set, and it makes IsCanonical return true immediately.
    /// </summary>
    private readonly bool    _isNum;
    /// <summary>
    /// Caches the IsCanonical answer so the character scan runs at most once per instance; null
    /// means it has not been computed yet.
    /// </summary>
    private bool?            _strIsNum;

    public MVal(string value) {
      // A null value fails here with a NullReferenceException. Concat also builds its result
      // through this constructor, so joined strings are held to the same limit.
      if (value.Length > MAX_STRING_LENGTH) {
        throw new Exception("MVal string max length exceeded");
      }
      _str   = value;
      _isNum = false;
    }

    public MVal(bool value) {
      // Stores the value as the number 1 or 0, so ToString later yields "1" or "0" and the bool
      // equality operators match it.
      _num   = value ? 1 : 0;
      _isNum = true;
    }

    public MVal(int number) {
      _num   = number;
      _isNum = true;
    }

    public MVal(long number) {
      _num   = number;
      _isNum = true;
    }

    public MVal(decimal number) {
      _num   = number;
      _isNum = true;
    }

    public MVal(MVal copyFrom) {
      // Copies the cached forms and the canonical flag along with the value, so the copy does not
      // redo any parsing or formatting already done on the source.
      _num     = copyFrom._num;
      _str     = copyFrom._str;
      _isNum   = copyFrom._isNum;
      _strIsNum = copyFrom._strIsNum;
    }

    private MVal() {
    }

    public static readonly string DecimalSeparator     = ".";
    private static readonly char ExponentCharacter     = 'E';
    private static readonly int  MAX_STRING_LENGTH     = 32000;
    /// <summary>
    /// Built with the int constructor, so it is numeric and compares as 0 in the bool conversion.
    /// </summary>
    private static readonly MVal MVAL_ZERO             = new MVal(0);
    /// <summary>
    /// Static initializers run in the order they are written, so DecimalSeparator above must come
    /// before this line or the format would pick up a null separator.
    /// </summary>
    private static readonly NumberFormatInfo NUMBER_FORMAT_INFO     = new NumberFormatInfo { NumberDecimalSeparator = DecimalSeparator };
    /// <summary>
    /// No whitespace or thousands separators are allowed, which is enough because EnsureNumber only
    /// passes on sign, digit, dot and 'E' characters.
    /// </summary>
    private static readonly NumberStyles     PARSE_NUMBER_STYLES    = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent;

    //
    // ARITHMETIC OPS
    //

    public static MVal operator +(MVal a, MVal b) {
      // Strings contribute only their numeric prefix, so new MVal("3abc") + new MVal(2) gives 5
      // and new MVal("") + 2 gives 2.
      return new MVal(a.ToNumber() + b.ToNumber());
    }

    public static MVal operator +(MVal a, int b) {
      return new MVal(a.ToNumber() + b);
    }

    public static MVal operator +(int a, MVal b) {
      return new MVal(a + b.ToNumber());
    }

    public static MVal operator +(MVal a, long b) {
      return new MVal(a.ToNumber() + b);
    }

    public static MVal operator +(long a, MVal b) {
      return new MVal(a + b.ToNumber());
    }

    public static MVal operator +(MVal a, decimal b) {
      return new MVal(a.ToNumber() + b);
    }

    public static MVal operator +(decimal a, MVal b) {
      return new MVal(a + b.ToNumber());
    }

    public static MVal operator -(MVal a, MVal b) {
      return new MVal(a.ToNumber() - b.ToNumber());
    }

    public static MVal operator -(MVal a, int b) {
      return new MVal(a.ToNumber() - b);
    }

    public static MVal operator -(int a, MVal b) {
      return new MVal(a - b.ToNumber());
    }

    public static MVal operator -(MVal a, long b) {
      return new MVal(a.ToNumber() - b);
    }

    public static MVal operator -(long a, MVal b) {
      return new MVal(a - b.ToNumber());
    }

    public static MVal operator -(MVal a, decimal b) {
      return new MVal(a.ToNumber() - b);
    }

    public static MVal operator -(decimal a, MVal b) {
      return new MVal(a - b.ToNumber());
    }

    public static MVal operator *(MVal a, MVal b) {
      return new MVal(a.ToNumber() * b.ToNumber());
    }

    public static MVal operator *(MVal a, int b) {
      return new MVal(a.ToNumber() * b);
    }

    public static MVal operator *(int a, MVal b) {
      return new MVal(a * b.ToNumber());
    }

    public static MVal operator *(MVal a, long b) {
      return new MVal(a.ToNumber() * b);
    }

    public static MVal operator *(long a, MVal b) {
      return new MVal(a * b.ToNumber());
    }

    public static MVal operator *(MVal a, decimal b) {
      return new MVal(a.ToNumber() * b);
    }

    public static MVal operator *(decimal a, MVal b) {
      return new MVal(a * b.ToNumber());
    }

    public static MVal operator /(MVal n, MVal d) {
      // Decimal division by zero throws DivideByZeroException, and an empty or non-numeric divisor
      // parses as 0, so dividing by "" throws as well.
      return new MVal(n.ToNumber() / d.ToNumber());
    }

    public static MVal operator /(MVal n, int d) {
      return new MVal(n.ToNumber() / d);
    }

    public static MVal operator /(int n, MVal d) {
      return new MVal(n / d.ToNumber());
    }

    public static MVal operator /(MVal n, long d) {
      return new MVal(n.ToNumber() / d);
    }

    public static MVal operator /(long n, MVal d) {
      return new MVal(n / d.ToNumber());
    }

    public static MVal operator /(MVal n, decimal d) {
      return new MVal(n.ToNumber() / d);
    }

    public static MVal operator /(decimal n, MVal d) {
      return new MVal(n / d.ToNumber());
    }

    public static MVal operator %(MVal a, MVal b) {
      decimal a_num = a.ToNumber();
      decimal b_num = b.ToNumber();
      // Floored modulo, so the result takes the divisor's sign: -7 % 3 gives -7 - 3*Floor(-2.33) =
      // -7 - 3*(-3) = 2, and 7 % -3 gives 7 - (-3)*(-3) = -2.
      return new MVal(a_num - (b_num * Decimal.Floor(a_num / b_num)));
    }

    public static MVal operator %(MVal a, int d) {
      decimal a_num = a.ToNumber();
      return new MVal(a_num - (d * Decimal.Floor(a_num / d)));
    }

    public static MVal operator %(int n, MVal b) {
      decimal b_num = b.ToNumber();
      return new MVal(n - (b_num * Decimal.Floor(n / b_num)));
    }

    public static MVal operator %(MVal a, long d) {
      decimal a_num = a.ToNumber();
      return new MVal(a_num - (d * Decimal.Floor(a_num / d)));
    }

    public static MVal operator %(long n, MVal b) {
      decimal b_num = b.ToNumber();
      return new MVal(n - (b_num * Decimal.Floor(n / b_num)));
    }

    public static MVal operator %(MVal a, decimal d) {
      decimal a_num = a.ToNumber();
      return new MVal(a_num - (d * Decimal.Floor(a_num / d)));
    }

    public static MVal operator %(decimal n, MVal b) {
      decimal b_num = b.ToNumber();
      return new MVal(n - (b_num * Decimal.Floor(n / b_num)));
    }

    //
    // EQUALITY OPERATORS
    //

    public static bool operator ==(MVal a, MVal b) {
      if (((object)a == null) && ((object)b == null)) {
        return true;
      }
      if (((object)a == null) || ((object)b == null)) {
        return false;
      }
      // Numeric only when both were built as numbers, so MVal(1.50m) == MVal(1.5m) is true, while
      // MVal("1.0") == MVal(1) compares "1.0" with "1" and is false.
      if (a._isNum && b._isNum) {
        return (a.ToNumber() == b.ToNumber());
      }
      return a.ToString() == b.ToString();
    }

    public static bool operator ==(MVal a, int b) {
      // Only a canonically written value can equal an integer, so MVal("1") == 1 is true but
      // MVal("01") == 1 and MVal("1abc") == 1 are false, even though both parse to 1.
      if (((object)a == null) || !a.IsCanonical()) {
        return false;
      }
      return (a.ToNumber() == b);
    }

    public static bool operator ==(int a, MVal b) {
      return (b == a);
    }

    public static bool operator ==(MVal a, long b) {
      if (((object)a == null) || !a.IsCanonical()) {
        return false;
      }
      return (a.ToNumber() == b);
    }

    public static bool operator ==(long a, MVal b) {
      return (b == a);
    }

    public static bool operator ==(MVal a, decimal b) {
      if (((object)a == null) || !a.IsCanonical()) {
        return false;
      }
      return (a.ToNumber() == b);
    }

    public static bool operator ==(decimal a, MVal b) {
      return (b == a);
    }

    public static bool operator ==(MVal a, string b) {
      // Two nulls are equal and a single null is not; otherwise the string forms are compared
      // ordinally, so MVal(0.5m) == ".5" is true.
      if (((object)a == null) && b == null) {
        return true;
      }
      if (((object)a == null && b != null) ||
          ((object)a != null && b == null)   ) {
        return false;
      }
      return (a.ToString() == b);
    }

    public static bool operator ==(string a, MVal b) {
      return (b == a);
    }

    public static bool operator ==(MVal a, bool b) {
      // Compares against the text "1" or "0", so MVal("1.0") == true is false, while MVal(1) ==
      // true is true.
      return (a.ToString() == (b ? "1" : "0"));
    }

    public static bool operator ==(bool a, MVal b) {
      return (b == a);
    }

    public static bool operator !=(MVal a, MVal b) {
      return !(a == b);
    }

    public static bool operator !=(MVal a, int b) {
      return !(a == b);
    }

    public static bool operator !=(int a, MVal b) {
      return !(a == b);
    }

    public static bool operator !=(MVal a, long b) {
      return !(a == b);
    }

    public static bool operator !=(long a, MVal b) {
      return !(a == b);
    }

    public static bool operator !=(MVal a, decimal b) {
      return !(a == b);
    }

    public static bool operator !=(decimal a, MVal b) {
      return !(a == b);
    }

    public static bool operator !=(MVal a, string b) {
      return !(a == b);
    }

    public static bool operator !=(string a, MVal b) {
      return !(a == b);
    }

    public static bool operator !=(MVal a, bool b) {
      return !(a == b);
    }

    public static bool operator !=(bool a, MVal b) {
      return !(a == b);
    }

    //
    // RELATIONAL OPERATORS
    //

    public static bool operator <(MVal a, MVal b) {
      // Always numeric, even for strings: new MVal("abc") < 1 is true because "abc" parses as 0,
      // and "10" > "9" compares 10 with 9, not the characters.
      return (a.CompareNumbers(b) < 0);
    }

    public static bool operator <(MVal a, int b) {
      return (a.CompareNumbers(b) < 0);
    }

    public static bool operator <(int a, MVal b) {
      return (b.CompareNumbers(a) > 0);
    }

    public static bool operator <(MVal a, long b) {
      return (a.CompareNumbers(b) < 0);
    }

    public static bool operator <(long a, MVal b) {
      return (b.CompareNumbers(a) > 0);
    }

    public static bool operator <(MVal a, decimal b) {
      return (a.CompareNumbers(b) < 0);
    }

    public static bool operator <(decimal a, MVal b) {
      return (b.CompareNumbers(a) > 0);
    }

    public static bool operator <(MVal a, string b) {
      // The string is wrapped so it is read by the same prefix parsing as an MVal operand.
      return a < new MVal(b);
    }

    public static bool operator <(string a, MVal b) {
      return new MVal(a) < b;
    }

    public static bool operator <=(MVal a, MVal b) {
      return (a.CompareNumbers(b) <= 0);
    }

    public static bool operator <=(MVal a, int b) {
      return (a.CompareNumbers(b) <= 0);
    }

    public static bool operator <=(int a, MVal b) {
      return (b.CompareNumbers(a) >= 0);
    }

    public static bool operator <=(MVal a, long b) {
      return (a.CompareNumbers(b) <= 0);
    }

    public static bool operator <=(long a, MVal b) {
      return (b.CompareNumbers(a) >= 0);
    }

    public static bool operator <=(MVal a, decimal b) {
      return (a.CompareNumbers(b) <= 0);
    }

    public static bool operator <=(decimal a, MVal b) {
      return (b.CompareNumbers(a) >= 0);
    }

    public static bool operator <=(MVal a, string b) {
      return a <= new MVal(b);
    }

    public static bool operator <=(string a, MVal b) {
      return new MVal(a) <= b;
    }

    public static bool operator >(MVal a, MVal b) {
      return (a.CompareNumbers(b) > 0);
    }

    public static bool operator >(MVal a, int b) {
      return (a.CompareNumbers(b) > 0);
    }

    public static bool operator >(int a, MVal b) {
      return (b.CompareNumbers(a) < 0);
    }

    public static bool operator >(MVal a, long b) {
      return (a.CompareNumbers(b) > 0);
    }

    public static bool operator >(long a, MVal b) {
      return (b.CompareNumbers(a) < 0);
    }

    public static bool operator >(MVal a, decimal b) {
      return (a.CompareNumbers(b) > 0);
    }

    public static bool operator >(decimal a, MVal b) {
      return (b.CompareNumbers(a) < 0);
    }

    public static bool operator >(MVal a, string b) {
      return a > new MVal(b);
    }

    public static bool operator >(string a, MVal b) {
      return new MVal(a) > b;
    }

    public static bool operator >=(MVal a, MVal b) {
      return (a.CompareNumbers(b) >= 0);
    }

    public static bool operator >=(MVal a, int b) {
      return (a.CompareNumbers(b) >= 0);
    }

    public static bool operator >=(int a, MVal b) {
      return (b.CompareNumbers(a) <= 0);
    }

    public static bool operator >=(MVal a, long b) {
      return (a.CompareNumbers(b) >= 0);
    }

    public static bool operator >=(long a, MVal b) {
      return (b.CompareNumbers(a) <= 0);
    }

    public static bool operator >=(MVal a, decimal b) {
      return (a.CompareNumbers(b) >= 0);
    }

    public static bool operator >=(decimal a, MVal b) {
      return (b.CompareNumbers(a) <= 0);
    }

    public static bool operator >=(MVal a, string b) {
      return a >= new MVal(b);
    }

    public static bool operator >=(string a, MVal b) {
      return new MVal(a) >= b;
    }

    //
    // CONVERSION OPS
    //

    public static explicit operator string(MVal value) {
      return value.ToString();
    }

    public static explicit operator bool(MVal value) {
      // Any value whose numeric prefix is nonzero is true: "2abc" is true, while "", "abc" and
      // "0.0" are false.
      value.EnsureNumber();
      return value.CompareNumbers(MVAL_ZERO) != 0;
    }

    public static explicit operator int(MVal value) {
      // The decimal-to-int cast drops the fraction toward zero (2.9 gives 2, -2.9 gives -2) and
      // throws OverflowException when the value is outside the int range.
      return (int) value.ToNumber();
    }

    public static explicit operator long(MVal value) {
      return (long) value.ToNumber();
    }

    public static explicit operator decimal(MVal value) {
      return value.ToNumber();
    }

    //
    // ARITHMETIC/DIVISION METHODS
    //

    public MVal IntDiv(MVal value) {
      // Truncates toward zero rather than flooring, so -7 IntDiv 2 is -3, whereas -7 % 2 floors
      // and gives 1.
      return new MVal(Decimal.Truncate(ToNumber() / value.ToNumber()));
    }

    public MVal IntDiv(int value) {
      return new MVal(Decimal.Truncate(ToNumber() / value));
    }

    public MVal IntDiv(long value) {
      return new MVal(Decimal.Truncate(ToNumber() / value));
    }

    public MVal IntDiv(decimal value) {
      return new MVal(Decimal.Truncate(ToNumber() / value));
    }

    //
    // EXPONENTIATION METHODS
    //

    public MVal Pow(MVal value) {
      // The power is computed in double, so the result carries double precision; a result that is
      // NaN or out of decimal range, such as -8 to the power 0.5, throws OverflowException on the
      // cast back to decimal.
      return new MVal((decimal) Math.Pow((double) ToNumber(), (double) value.ToNumber()));
    }

    public MVal Pow(int value) {
      return new MVal((decimal) Math.Pow((double) ToNumber(), value));
    }

    public MVal Pow(long value) {
      return new MVal((decimal) Math.Pow((double) ToNumber(), value));
    }

    public MVal Pow(decimal value) {
      return new MVal((decimal) Math.Pow((double) ToNumber(), (double) value));
    }

    //
    // CONCATENATION METHODS
    //
    #region Reviewed-GEN-34-2013/05/28
    public MVal Concat(MVal value) {
      // Both operands are joined in their string forms, so MVal(1.50m).Concat("x") gives "1.5x".
      string concat_val = ToString() + value.ToString();
      return new MVal(concat_val);
    }

    public MVal Concat(String value) {
      string concat_val = ToString() + value;
      return new MVal(concat_val);
    }
    #endregion

    //
    // COLLATING SEQUENCE METHODS
    //

    public bool SortsAfter(MVal value) {
      // The ordering is: the empty string first, then canonical numbers in numeric order, then all
      // other strings by the Follows extension. For example, MVal(5) sorts after "", but "a" sorts
      // after MVal(5).
      bool this_is_canonical = IsCanonical();
      bool that_is_canonical = value.IsCanonical();

      if (this_is_canonical && that_is_canonical) {
        return (CompareNumbers(value) > 0);
      }
      if (this_is_canonical) {
        // A canonical number comes after a non-canonical string only when that string is empty,
        // since "" sorts before everything else.
        return (value._str.Length == 0);
      }
      if (that_is_canonical) {
        // Here only the other value is a number, so this non-canonical string comes after it
        // unless this string is empty.
        return (_str.Length != 0);
      }
      // Neither value is canonical, so strings such as "01" and "abc" are ordered purely as text.
      return ToString().Follows(value.ToString());
    }

    public bool SortsAfter(string value) {
      // value is wrapped so it collates exactly as the MVal overload does.
      return SortsAfter(new MVal(value));
    }

    public bool Follows(MVal value) {
      // Uses text ordering only and skips the numeric rules of SortsAfter, so 10 and 9 are
      // compared as "10" and "9".
      return ToString().Follows(value.ToString());
    }

    public bool Follows(string value) {
      return ToString().Follows(value);
    }

    //
    // STRING METHODS
    //

    public bool Contains(MVal value) {
      // Searches the string forms, so MVal(1.50m).Contains("0") is false because the text is
      // "1.5".
      return ToString().Contains(value.ToString());
    }

    public bool Contains(string value) {
      return ToString().Contains(value);
    }

    public int Length() {
      // Counts characters of the string form: MVal(0.5m) has length 2 because it is written ".5".
      return ToString().Length;
    }

    public bool IsEmptyString() {
      // True only for a value holding the empty string; a number's string form is never empty, and
      // a number whose text is not yet cached returns false here.
      return (_str != null) && String.IsNullOrEmpty(_str);
    }

    public bool IsTrue() {
      return (bool) this;
    }

    //
    // CONVERSION METHODS
    //

    public override string ToString() {
      // Fills the cache on first use, so later calls return the same string object without
      // reformatting.
      EnsureString();
      return _str;
    }

    public bool ToBoolean() {
      return (bool) this;
    }

    public Decimal ToNumber() {
      EnsureNumber();
      // For string-built values this is the prefix parse in EnsureNumber; Decimal.Parse throws
      // OverflowException for values too large for decimal, such as "1E40".
      return _num.Value;
    }

    //
    // OVERRIDES OF OBJECT METHODS
    // to maintain logical equivalence of comparison operators
    //

    public override bool Equals(object obj) {
      if (obj == null) {
        return false;
      }
      MVal m = obj as MVal;
      // For a non-MVal argument m is null and the null-versus-value branch of == returns false.
      return (this == m);
    }

    public override int GetHashCode() {
      // Hashes the string form so numerically equal decimals share a hash: 1.50m and 1.5m are both
      // written "1.5".
      return ToString().GetHashCode();
    }

    //
    // OVERRIDES OF IComparable METHODS
    // to maintain logical equivalence of comparison operators.
    // Contract: Return -1 if this is M-less than obj, 0 if they're M-equal, and 1 if this is M-greater than obj.
    //

    public int CompareTo(object obj) {
      if (obj == null) {
        // A null argument is treated as sorting after this value.
        return (-1);
      }
      MVal m = obj as MVal;
      if ((object)m == null) {
        throw new ArgumentException("CompareTo obj is not an MVal");
      }
      // Equality is checked first, so SortsAfter only has to separate greater from less.
      if (this == m) {
        return 0;
      }
      if (SortsAfter(m)) {
        return 1;
      }
      return -1;
    }

    //
    // HELPER METHODS
    //

    public string ToDebugFormat() {
      // Quotes every non-canonical value so strings like "01" can be told apart from the number 1
      // in output.
      if (IsCanonical()) {
        return ToString();
      }
      return "\"" + ToString() + "\"";
    }

    ///////////////////////////////////////////////////////////////////////
    // private methods

    private int CompareNumbers(MVal other) {
      // Both sides go through ToNumber, so these comparisons may parse and cache either operand's
      // number.
      return ToNumber().CompareTo(other.ToNumber());
    }

    private int CompareNumbers(int other) {
      return ToNumber().CompareTo(other);
    }

    private int CompareNumbers(long other) {
      return ToNumber().CompareTo(other);
    }

    private int CompareNumbers(decimal other) {
      return ToNumber().CompareTo(other);
    }

    private void EnsureNumber() {
      if (_num != null) {
        return;
      }
      StringBuilder numstr = new StringBuilder();
      int i = 0;

      // initial signs can either perform negation or positive no-ops
      byte negation_count = 0;
      // Any run of leading '+' and '-' is consumed; only the count of '-' matters, so "--5" gives
      // 5 and "-+-3" gives 3.
      while ((i != _str.Length) && (_str[i] == '-' || _str[i] == '+')) {
        if (_str[i] == '-') {
          negation_count++;
        }
        ++i;
      }

      // The sign is kept only when characters follow, so "---" gives an empty buffer and later
      // becomes 0.
      if (negation_count % 2 != 0 && i != _str.Length) {
        numstr.Append('-');
      }

      bool sawDigits     = false;
      bool sawRadix      = false;
      bool sawExponent   = false;
      while (i != _str.Length) {
        char c = _str[i];
        i++;

        // Collects digits, one dot and one uppercase exponent, and stops at the first other
        // character, so "12.5E2abc" keeps "12.5E2" and becomes 1250.
        if (char.IsDigit(c)) {
          sawDigits = true;
          numstr.Append(c);
        } else if (c == '.') {
          if (sawRadix || sawExponent) {
            break;
          }
          sawRadix = true;
          numstr.Append(c);
        } else if ((c != ExponentCharacter) || (sawExponent || !sawDigits)) {
          break;
        } else {
          sawExponent = true;
          numstr.Append(ExponentCharacter);

          // Handle optional sign
          if (i != _str.Length) {
            // One '-' after the exponent is kept and one following '+' is skipped, so "3E+5"
            // becomes "3E5" and "3E-+5" becomes "3E-5".
            if (_str[i] == '-') {
              numstr.Append(_str[i]);
              ++i;
            }
            if (i != _str.Length && _str[i] == '+') {
              ++i;
            }
          }
        }
      }
      // If no digits were found set to zero
      if (sawDigits == false) {
        // Sign, dot or exponent characters without digits, such as "-", "." or "-abc", all give 0
        // rather than reaching the parser.
        _num = 0;
        return;
      }

      string s = numstr.ToString();
      // A dangling exponent is completed with 0 so the parser accepts it: "3E" becomes "3E0" and
      // "3E-" becomes "3E-0", both giving 3.
      if (s.EndsWith(ExponentCharacter.ToString(), StringComparison.Ordinal) || s.EndsWith(ExponentCharacter + "-", StringComparison.Ordinal)) {
        s += "0";
      }

      _num = ParseNumericString(s);
    }

    private void EnsureString() {
      if (_str != null) {
        return;
      }
      // The whole-number text is left untouched, so 100 stays "100"; trimming below only runs when
      // a separator is present.
      string str = _num.Value.ToString(NUMBER_FORMAT_INFO);

      if (str.Contains(DecimalSeparator)) {
        // Strips leading zeros so 0.5 is written ".5", the form IsCanonical accepts.
        for (;str[0] == '0'; str=str.Substring(1)) ;

        // Does the same after a minus sign: "-0.25" becomes "-.25".
        while (str[0] == '-' && str[1] == '0') {
          str = "-" + str.Substring(2);
        }
        // Removes trailing zeros and then a bare separator, so "1.50" becomes "1.5" and "2.00"
        // becomes "2".
        while (str.EndsWith("0", StringComparison.Ordinal)) {
          str = str.Substring(0, str.Length - 1);
        }
        if (str.EndsWith(DecimalSeparator, StringComparison.Ordinal)) {
          str = str.Substring(0, str.Length - 1);
        }
        // A zero with a fraction part, such as 0.00, is trimmed down to nothing, so it is written
        // back as "0".
        if (string.IsNullOrEmpty(str) || str == DecimalSeparator || str == "-" + DecimalSeparator) {
          str = "0";
        }
      }
      _str = str;
    }

    private bool IsCanonical() {
      if (_strIsNum.HasValue) {
        return _strIsNum.Value;
      }
      // Values built as numbers are canonical by definition, because ToString writes them in
      // canonical form.
      if (_isNum) {
        _strIsNum = true;
        return _strIsNum.Value;
      }
      if (_str.Length == 0) {
        _strIsNum = false;
        return _strIsNum.Value;
      }
      // Special case single zero
      if (_str.Length == 1 && _str[0] == '0') {
        _strIsNum = true;
        return _strIsNum.Value;
      }
      int i = 0;

      // Negative?
      if (_str[i] == '-') {
        ++i;
        if (i == _str.Length) {
          _strIsNum = false;
          return _strIsNum.Value;
        }
      }
      bool sawDecimal = false;
      // The integer part must start with a nonzero digit, which rejects leading zeros such as
      // "012".
      if (char.IsDigit(_str[i]) && _str[i] != '0') {
        // Integer portion
        while (i != _str.Length && char.IsDigit(_str[i])) {
          ++i;
        }
        if (i != _str.Length && _str[i] == '.') {
          sawDecimal = true;
          ++i;
          while (i != _str.Length && char.IsDigit(_str[i])) {
            ++i;
          }
        }
      } else if (_str[i] == '.') {
        sawDecimal = true;
        ++i;
        while (i != _str.Length && char.IsDigit(_str[i])) {
          ++i;
        }
      } else {
        _strIsNum = false;
        return _strIsNum.Value;
      }

      // Not end of string: not a number
      if (i != _str.Length) {
        _strIsNum = false;
        return _strIsNum.Value;
      }

      // Could be +- zero or a standard decimal looking number.
      if (sawDecimal) {
        // A fraction must not end in 0 or a bare dot, so "1.50", "1." and "." are rejected while
        // "1.5" passes.
        char finalChar = _str[i - 1];
        if (finalChar == '0' || finalChar == '.') {
          _strIsNum = false;
          return _strIsNum.Value;
        }
      }
      _strIsNum = true;
      return _strIsNum.Value;
    }

    private decimal ParseNumericString(String numStr) {
      // Invariant culture keeps '.' as the separator regardless of the machine's locale.
      return Decimal.Parse(numStr, PARSE_NUMBER_STYLES, CultureInfo.InvariantCulture);
    }

    public TypeCode GetTypeCode() {
      // Object is returned because the value can be either a string or a number.
      return TypeCode.Object;
    }

    public string ToString(IFormatProvider provider) {
      return ToString();
    }

    public object ToType(Type conversionType, IFormatProvider provider) {
      // Only string targets are supported; any other type throws NotSupportedException.
      if (conversionType == typeof (String)) {
        return ToString();
      }
      throw new System.NotSupportedException();
    }

    bool IConvertible.ToBoolean(IFormatProvider provider) {
      return ToBoolean();
    }

    char IConvertible.ToChar(IFormatProvider provider) {
      // These narrowing casts from decimal drop the fraction and throw OverflowException when the
      // value does not fit, for example 300 as a byte.
      return (char) ToNumber();
    }

    sbyte IConvertible.ToSByte(IFormatProvider provider) {
      return (sbyte) ToNumber();
    }

    byte IConvertible.ToByte(IFormatProvider provider) {
      return (byte) ToNumber();
    }

    short IConvertible.ToInt16(IFormatProvider provider) {
      return (short) ToNumber();
    }

    ushort IConvertible.ToUInt16(IFormatProvider provider) {
      return (ushort) ToNumber();
    }

    int IConvertible.ToInt32(IFormatProvider provider) {
      // Goes through the explicit int operator, so the same truncation and overflow rules apply.
      return (int) this;
    }

    uint IConvertible.ToUInt32(IFormatProvider provider) {
      return (uint) ToNumber();
    }

    long IConvertible.ToInt64(IFormatProvider provider) {
      return (long) this;
    }

    ulong IConvertible.ToUInt64(IFormatProvider provider) {
      return (ulong) ToNumber();
    }

    float IConvertible.ToSingle(IFormatProvider provider) {
      // Float, double and DateTime targets always throw NotSupportedException.
      throw new System.NotSupportedException();
    }

    double IConvertible.ToDouble(IFormatProvider provider) {
      throw new System.NotSupportedException();
    }

    decimal IConvertible.ToDecimal(IFormatProvider provider) {
      return (decimal) this;
    }

    DateTime IConvertible.ToDateTime(IFormatProvider provider) {
      throw new System.NotSupportedException();
    }

    // end private methods
  }
}
