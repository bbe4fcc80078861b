/*
 * Holds a WGS84 point as six nullable parts (degrees, minutes and seconds for both longitude and
 * latitude) and derives decimal degrees from them. Every write goes through a TrySet method. A
 * null wipes all six parts, and a value first fills any null part with zero, so the parts are
 * either all null or all set. The properties throw SybedorException when a TrySet rejects a value,
 * and this also happens while XmlSerializer fills them. Static helpers convert between decimal
 * degrees, whole-second DMS parts and a degree-minute-second string.
 */
namespace Sybedor.Common
{
    using System;
    using JetBrains.Annotations;
    using System.Xml.Serialization;
    using Properties;
    using global::Common.Utils;
    using Exceptions;

    public sealed class WGS84Coordinates
    {
        const int SecondsDecimals = 2;
        const int DecimalDegreesDecimals = 5;
        const int MinLongitudeDegreesOpened = -180;
        const int MaxLongitudeDegreesOpened = 180;
        const int MinLatitudeDegrees = -90;
        const int MaxLatitudeDegrees = 90;
        const int MinMinutesSecondsClosed = 0;
        const int MaxMinutesSecondsOpened = 60;

        #region fields

        private double? _longitudeSeconds;
        private double? _longitudeMinutes;
        private double? _longitudeDegrees;

        private double? _latitudeSeconds;
        private double? _latitudeMinutes;
        private double? _latitudeDegrees;

        #endregion

        /// <summary>
        /// Because the parts are either all null or all set, this is true exactly when both
        /// decimals have values.
        /// </summary>
        [XmlIgnore]
        public bool AreDefined => LongitudeDecimal.HasValue || LatitudeDecimals.HasValue;

        [XmlIgnore]
        public double? LongitudeDecimal => ConvertDmsToDegrees(LongitudeDegrees, LongitudeMinutes, LongitudeSeconds);

        [XmlElement(ElementName = "LongitudeDegrees")]
        public double? LongitudeDegrees
        {
            get => _longitudeDegrees;
            set
            {
                if (!TrySetLongitudeDegrees(value))
                {
                    // The message is a resource string formatted with the rejected value. The
                    // field keeps its previous value, because the TrySet method returns false
                    // before changing anything.
                    throw new SybedorException(string.Format(Resources.WGS84Coordinates_LongitudeDegreesIsNotValid, value));
                }
            }
        }

        [XmlElement(ElementName = "LongitudeMinutes")]
        public double? LongitudeMinutes
        {
            get => _longitudeMinutes;
            set
            {
                if (!TrySetMinutes(value, ref _longitudeMinutes))
                {
                    throw new SybedorException(string.Format(Resources.WGS84Coordinates_LongitudeMinutesIsNotValid, value));
                }
            }
        }

        [XmlElement(ElementName = "LongitudeSeconds")]
        public double? LongitudeSeconds
        {
            get => _longitudeSeconds;
            set
            {
                if (!TrySetSeconds(value, ref _longitudeSeconds))
                {
                    throw new SybedorException(string.Format(Resources.WGS84Coordinates_LongitudeSecondsIsNotValid, value));
                }
            }
        }

        [XmlIgnore]
        public double? LatitudeDecimals => ConvertDmsToDegrees(LatitudeDegrees, LatitudeMinutes, LatitudeSeconds);

        [XmlElement(ElementName = "LatitudeDegrees")]
        public double? LatitudeDegrees
        {
            get => _latitudeDegrees;
            set
            {
                if (!TrySetLatitudeDegrees(value))
                {
                    throw new SybedorException(string.Format(Resources.WGS84Coordinates_LatitudeDegreesIsNotValid, value));
                }
            }
        }
        [XmlElement(ElementName = "LatitudeMinutes")]
        public double? LatitudeMinutes
        {
            get => _latitudeMinutes;
            set
            {
                if (!TrySetMinutes(value, ref _latitudeMinutes))
                {
                    throw new SybedorException(string.Format(Resources.WGS84Coordinates_LatitudeMinutesIsNotValid, value));
                }
            }
        }

        [XmlElement(ElementName = "LatitudeSeconds")]
        public double? LatitudeSeconds
        {
            get => _latitudeSeconds;
            set
            {
                if (!TrySetSeconds(value, ref _latitudeSeconds))
                {
                    throw new SybedorException(string.Format(Resources.WGS84Coordinates_LatitudeSecondsIsNotValid, value));
                }
            }
        }

        /// <summary>
        /// Runs before each non-null write so that one entered part makes all six defined. For
        /// example, setting only LatitudeDegrees to 55 leaves the other parts at 0, so
        /// LatitudeDecimals is 55 and LongitudeDecimal is 0 rather than null.
        /// </summary>
        private void SetZeroIfNull()
        {
            if (!_longitudeDegrees.HasValue)
            {
                _longitudeDegrees = 0;
            }

            if (!_longitudeMinutes.HasValue)
            {
                _longitudeMinutes = 0;
            }

            if (!_longitudeSeconds.HasValue)
            {
                _longitudeSeconds = 0;
            }

            if (!_latitudeDegrees.HasValue)
            {
                _latitudeDegrees = 0;
            }

            if (!_latitudeMinutes.HasValue)
            {
                _latitudeMinutes = 0;
            }

            if (!_latitudeSeconds.HasValue)
            {
                _latitudeSeconds = 0;
            }
        }

        /// <summary>
        /// Setting any single part to null calls this, which empties both axes; clearing
        /// LongitudeSeconds also loses the latitude.
        /// </summary>
        private void ClearCoordinates()
        {
            _longitudeDegrees = null;
            _longitudeMinutes = null;
            _longitudeSeconds = null;
            _latitudeDegrees = null;
            _latitudeMinutes = null;
            _latitudeSeconds = null;
        }

        /// <summary>
        /// Works on whole seconds, so fractions of a second are rounded away. Example: 37.61234
        /// gives 135404 seconds, which is 37° 36' 44''. Degrees are floored and minutes and seconds
        /// are added to them: -0.5 yields degrees -1 and minutes 30.
        /// </summary>
        private static void ConvertDegreesToDms(double dec, out double? dergees, out double? minutes, out double? seconds)
        {
            // Math.Round uses its default to-even rule here, so a value exactly half a second
            // between two whole seconds goes to the even count.
            int x = (int)Math.Round(dec * 3600);
            int n = (int)Math.Floor(x / 3600.0);
            x -= n * 3600;
            // After the whole degrees are subtracted, x lies in 0..3599, so m is 0..59 and the
            // remainder left for seconds is 0..59.
            int m = x / 60;
            x %= 60;
            seconds = x;
            minutes = m;
            dergees = n;
        }

        /// <summary>
        /// Formats whole numbers as degrees°minutes'seconds''. For example, 37.61234 gives
        /// 37°36'44'' and -0.5 gives -1°30'0''. ConvertStrToDegrees reads this form back.
        /// </summary>
        public static string ConvertDegreesToStr(double dec)
        {
            ConvertDegreesToDms(dec, out double? degrees, out double? minutes, out double? seconds);
            string str = "";

            if (degrees != null)
            {
                str = degrees.Value.ToString() + "°";
            }

            if (minutes != null)
            {
                str = str + minutes.Value.ToString() + "'";
            }

            if (seconds != null)
            {
                str = str + seconds.Value.ToString() + "''";
            }

            return str;
        }

        /// <summary>
        /// Splitting on ° and ' turns "37°36'44''" into 37, 36, 44 and two empty trailing pieces,
        /// which are ignored; the first three must parse as integers. Any failure returns null
        /// instead of throwing. This covers null input, a missing part, and fractional seconds such
        /// as 44.5.
        /// </summary>
        public static double? ConvertStrToDegrees(string input)
        {
            try
            {
                string[] str = input.Split('°', '\'');

                int n = int.Parse(str[0]);
                int m = int.Parse(str[1]);
                int s = int.Parse(str[2]);

                return ConvertDmsToDegrees(n, m, s);
            }
            catch (Exception)
            { }

            return null;
        }

        /// <summary>
        /// Returns null unless all three parts are set; otherwise it returns d + m/60 + s/3600
        /// rounded to five decimals. Minutes and seconds are added to the degrees even when the
        /// degrees are negative, which matches the floored degrees from ConvertDegreesToDms.
        /// Example: 37, 36, 44 gives 37.61222, so 37.61234 does not survive a round trip through
        /// whole seconds.
        /// </summary>
        private static double? ConvertDmsToDegrees(double? d, double? m, double? s)
        {
            if (d.HasValue && m.HasValue && s.HasValue)
                return Math.Round(d.Value + (m.Value / 60) + (s.Value / 3600), 5);
            return null;
        }

        /// <summary>
        /// A null clears both axes. Otherwise the value is rounded to five decimals, checked
        /// against the -180 and 180 bounds, and split into whole-second parts. These parts
        /// overwrite the three longitude fields directly, bypassing the per-part checks.
        /// SetZeroIfNull runs first, so the latitude becomes 0 if it was unset.
        /// </summary>
        public bool TrySetLongitudeDecimals(double? dec)
        {
            if (!dec.HasValue)
            {
                ClearCoordinates();
                return true;
            }

            double val = Math.Round(dec.Value, 5);

            if (!MathUtils.RangeLeftOpenedRightOpened(val, MinLongitudeDegreesOpened, MaxLongitudeDegreesOpened))
            {
                return false;
            }

            SetZeroIfNull();
            ConvertDegreesToDms(val, out _longitudeDegrees, out _longitudeMinutes, out _longitudeSeconds);
            return true;
        }

        /// <summary>
        /// Same steps as TrySetLongitudeDecimals, using the latitude bounds of -90 and 90.
        /// </summary>
        public bool TrySetLatitudeDecimals(double? dec)
        {
            if (!dec.HasValue)
            {
                ClearCoordinates();
                return true;
            }

            double val = Math.Round(dec.Value, 5);

            if (!MathUtils.RangeLeftOpenedRightOpened(val, MinLatitudeDegrees, MaxLatitudeDegrees))
            {
                return false;
            }

            SetZeroIfNull();
            ConvertDegreesToDms(val, out _latitudeDegrees, out _latitudeMinutes, out _latitudeSeconds);
            return true;
        }

        /// <summary>
        /// Degrees are floored before the range test and stored alone. So 37.9 becomes 37, and its
        /// fraction is dropped rather than moved into minutes, while -0.5 becomes -1. Minutes and
        /// seconds are left as they were.
        /// </summary>
        public bool TrySetLongitudeDegrees(double? value)
        {
            if (!value.HasValue)
            {
                ClearCoordinates();
                return true;
            }

            double int0 = Math.Floor(value.Value);

            if (!MathUtils.RangeLeftOpenedRightOpened(int0, MinLongitudeDegreesOpened, MaxLongitudeDegreesOpened))
            {
                return false;
            }

            SetZeroIfNull();

            _longitudeDegrees = int0;
            return true;
        }

        public bool TrySetLatitudeDegrees(double? value)
        {
            if (!value.HasValue)
            {
                ClearCoordinates();
                return true;
            }

            double int0 = Math.Floor(value.Value);

            if (!MathUtils.RangeLeftOpenedRightOpened(int0, MinLatitudeDegrees, MaxLatitudeDegrees))
            {
                return false;
            }

            SetZeroIfNull();

            _latitudeDegrees = int0;
            return true;
        }

        /// <summary>
        /// Both axes share this method through ref. The value is floored to whole minutes and
        /// tested with MathUtils.RangeLeftClosedRightOpened against 0 and 60, so 59.7 is stored as
        /// 59. A null clears all six parts and still returns true.
        /// </summary>
        private bool TrySetMinutes(double? value, ref double? targetField)
        {
            if (value.HasValue)
            {
                double int0 = Math.Floor(value.Value);

                if (!MathUtils.RangeLeftClosedRightOpened(int0, MinMinutesSecondsClosed, MaxMinutesSecondsOpened))
                {
                    return false;
                }

                SetZeroIfNull();
                targetField = int0;
            }
            else
            {
                ClearCoordinates();
            }

            return true;
        }

        public bool TrySetLongitudeMinutes(double? value)
        {
            return TrySetMinutes(value, ref _longitudeMinutes);
        }

        public bool TrySetLatitudeMinutes(double? value)
        {
            return TrySetMinutes(value, ref _latitudeMinutes);
        }

        /// <summary>
        /// Unlike minutes, seconds keep up to two decimals, so 12.3456 is stored as 12.35. Rounding
        /// happens before the range test against 0 and 60, so 59.996 is tested as 60.
        /// </summary>
        private bool TrySetSeconds(double? value, ref double? targetField)
        {
            if (value.HasValue)
            {
                double val = Math.Round(value.Value, SecondsDecimals);

                if (!MathUtils.RangeLeftClosedRightOpened(val, MinMinutesSecondsClosed, MaxMinutesSecondsOpened))
                {
                    return false;
                }

                SetZeroIfNull();
                targetField = val;
            }
            else
            {
                ClearCoordinates();
            }

            return true;
        }

        public bool TrySetLongitudeSeconds(double? value)
        {
            return TrySetSeconds(value, ref _longitudeSeconds);
        }

        public bool TrySetLatitudeSeconds(double? value)
        {
            return TrySetSeconds(value, ref _latitudeSeconds);
        }

        /// <summary>
        /// XmlSerializer calls these methods to omit null parts. Because the parts are all null or
        /// all set, either all six elements are written or none are.
        /// </summary>
        [UsedImplicitly]
        public bool ShouldSerializeLongitudeDegrees()
        {
            return LongitudeDegrees.HasValue;
        }

        [UsedImplicitly]
        public bool ShouldSerializeLongitudeMinutes()
        {
            return LongitudeMinutes.HasValue;
        }

        [UsedImplicitly]
        public bool ShouldSerializeLongitudeSeconds()
        {
            return LongitudeSeconds.HasValue;
        }

        [UsedImplicitly]
        public bool ShouldSerializeLatitudeDegrees()
        {
            return LatitudeDegrees.HasValue;
        }

        [UsedImplicitly]
        public bool ShouldSerializeLatitudeMinutes()
        {
            return LatitudeMinutes.HasValue;
        }

        [UsedImplicitly]
        public bool ShouldSerializeLatitudeSeconds()
        {
            return LatitudeSeconds.HasValue;
        }
    }
}
