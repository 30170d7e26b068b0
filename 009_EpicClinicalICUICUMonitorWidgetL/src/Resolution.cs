/*
 * Turns video encoder resolutions, given as "WxH" text, CIF names or a width and height, into
 * comparable values. Whenever a dimension is not positive, 800x600 is used instead. The ==
 * operator compares only width and height, while Equals also compares the standardized original
 * text, so "CIF" and "320x240" are == but not Equals. Ordering looks only at width. The static
 * helpers check or parse strings without building an instance, and RequestState carries a command
 * and amount with the web request and response of an asynchronous call.
 */
using System;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls {
    /// <summary>
    /// Holds the state of an asynchronous web request carrying a command
    /// </summary>
    class RequestState {
        public int Command { get; set; }
        public int Amount { get; set; }
        public System.Net.HttpWebRequest Request { get; set; }
        public System.Net.HttpWebResponse Response { get; set; }
        public IAsyncResult AsyncResult { get; set; }

        public RequestState( int cmd, int amount ) {
            Command = cmd;
            Amount = amount;
        }
        public RequestState() {
            Command = 0;
            Amount = 8;
        }
    }
    /// <summary>
    /// Class for handling resolutions from the video encoder
    /// </summary>
    public class Resolution : IComparable<Resolution> {
        public static readonly Resolution MAX_RESOLUTION = new Resolution("100000x100000");
        public static readonly Resolution MIN_RESOLUTION = new Resolution("1x1");

        private int _width;
        private int _height;
        private string _resolution;

        public int Width {
            get { return _width; }
        }

        public int Height {
            get { return _height; }
        }

        public bool IsCIF { get; private set; }

        /// <summary>
        /// Pass in both width and height to create the correct resolution
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// </summary>
        public Resolution( int width, int height ) {
            IsCIF = false;
            _width = width;
            _height = height;
            if ( _width <= 0 || _height <= 0 ) {
                _width = 800;
                _height = 600;
            }
            _resolution = width.ToString() + "x" + height.ToString();
        }

        /// <summary>
        /// Pass in the resolution (eg. 1280x720) to create the correct resolution
        /// A CIF sring may also be used
        /// <param name="res"></param>
        /// </summary>
        public Resolution( string res ) {
            _width = 0;
            _height = 0;
            _resolution = res;
            IsCIF = false;
            // CIF names are tried first, and a match writes the size straight into the fields.
            // Other text is split on 'x' or 'X', so "1280X720" gives 1280 by 720. Parts after the
            // second are ignored. A failed TryParse leaves 0, which the check below replaces with
            // 800x600. Null text goes to ParseCIF's default case and then stops at IsNullOrEmpty.
            if ( !ParseCIF( _resolution ) && !String.IsNullOrEmpty( res ) ) {
                string[] resolutions = res.Split( new char[] { 'x', 'X' } );
                if ( resolutions.Length >= 2 ) {
                    Int32.TryParse( resolutions[0], out _width );
                    Int32.TryParse( resolutions[1], out _height );
                }
            }
            if ( _width <= 0 || _height <= 0 ) {
                _width = 800;
                _height = 600;
            }
        }

        public override bool Equals( object obj ) {
            if ( obj == null ) return false;

            Resolution r = obj as Resolution;
            if ( r == null ) return false;
            else if ( Width == r.Width && Height == r.Height && StandardizeResolutionString(_resolution) == StandardizeResolutionString(r._resolution)) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// A null resolution stays null, so two instances built from null text still compare equal
        /// here.
        /// </summary>
        private static string StandardizeResolutionString(string resolution) {
            return resolution?.Replace('X', 'x').Trim();
        }

        public override int GetHashCode() {
            string res = StandardizeResolutionString(_resolution);
            // The anonymous type combines the same three values Equals compares, keeping equal
            // objects on equal hash codes.
            var hashCode = new { Width, Height, res };
            return hashCode.GetHashCode();
        }

        public double AspectRatio() {
            // Both constructors replace a zero height, so this branch is a guard and yields about
            // 1.333. For 1280x720 the result is about 1.778.
            if ( _height == 0 ) {
                return 800 / ( 600 * 1.0 );
            }
            return  _width / ( _height*1.0 );
        }

        /// <summary>
        /// This overload passes the fields as out arguments, so a failed match resets them to 0
        /// before the split is tried.
        /// </summary>
        private bool ParseCIF( string res ) {
            if (ParseCIF(res, out _width, out _height))
            {
                IsCIF = true;
                return true;
            }

            return false;
        }

        public override string ToString() {
            return _resolution;
        }

        /// <summary>
        /// Only widths are compared, so 1280x720 and 1280x1024 order as equal (0). A null argument
        /// throws.
        /// </summary>
        public int CompareTo( Resolution other ) {
            if ( other != null ) {
                return _width.CompareTo( other._width );
            } else {
                throw new ArgumentNullException();
            }
        }

        public static bool operator !=( Resolution r1, Resolution r2 ) {
            return !( r1 == r2 );
        }

        public static bool operator ==( Resolution r1, Resolution r2 ) {
            // If both sides are null, the result is true. If only one is null, the nullable
            // comparisons make it false.
            return r1?._width == r2?._width && r1?._height == r2?._height;
        }

        public static bool operator <( Resolution r1, Resolution r2 ) {
            // The operator calls CompareTo on r1, so a null left operand throws
            // NullReferenceException.
            return r1.CompareTo( r2 ) < 0;
        }

        public static bool operator >( Resolution r1, Resolution r2 ) {
            return r1.CompareTo( r2 ) > 0;
        }

        public static bool operator >=( Resolution r1, Resolution r2 ) {
            return r1.CompareTo( r2 ) >= 0;
        }

        public static bool operator <=( Resolution r1, Resolution r2 ) {
            return r1.CompareTo( r2 ) <= 0;
        }

        public static bool IsValidResolution( Resolution resolution ) {
            if ( resolution == null ) {
                return false;
            }
            // An instance built from null or empty text has 800x600 dimensions but is still
            // invalid here, because ToString returns the raw text.
            return !String.IsNullOrEmpty( resolution.ToString() ) && resolution._width != 0 && resolution._height != 0;
        }

        public static bool IsValidResolution( string resolution ) {
            if ( String.IsNullOrEmpty( resolution ) ) {
                return false;
            }
            int width, height;
            // If the text is not a CIF name and does not split into exactly two parts, width and
            // height stay 0 from ParseCIF, so "1280" returns false.
            if ( !ParseCIF( resolution, out width, out height ) ) {
                string[] resolutionValues = resolution.Split( new char[] { 'x', 'X' } );
                if ( resolutionValues.Length == 2 ) {
                    if ( !Int32.TryParse( resolutionValues[0], out width ) || !Int32.TryParse( resolutionValues[1], out height ) ) {
                        return false;
                    }
                }
            }
            return ( width > 0 && height > 0);
        }

        /// <summary>
        /// The match is exact and case-sensitive. "4CIF", "2CIFEXP" and "2CIF" all map to 640x480.
        /// </summary>
        public static bool ParseCIF( string resolution, out int width, out int height ) {
            switch ( resolution ) {
                case "4CIF":
                    width = 640;
                    height = 480;
                    break;
                case "2CIFEXP":
                    width = 640;
                    height = 480;
                    break;
                case "2CIF":
                    width = 640;
                    height = 480;
                    break;
                case "CIF":
                    width = 320;
                    height = 240;
                    break;
                case "QCIF":
                    width = 160;
                    height = 120;
                    break;
                default:
                    width = 0;
                    height = 0;
                    return false;
            }
            return true;
        }
    }
}
