/*
 * Holds a double together with the raw text the user typed and any conversion error, so an invalid
 * entry is shown back as typed while the model keeps its last good value. Text arrives through
 * ConvertBack, which builds a temporary instance. Set or SetNullable then copy that raw text into
 * this instance, parse it with en-US rules and pass the number to the model through a setter
 * delegate. Get reads model values back in, except while a failed Set is running its modify
 * callback. Empty text is an error unless empty values are allowed, in which case it means no
 * value.
 */
using System;
using System.Globalization;

namespace Geolog.ViewModels.BaseCode
{
    public sealed class DoubleViewModel : IComparable
    {
        /// <summary>
        /// All parsing and formatting use en-US. ru-RU only supplies the decimal separator that
        /// incoming text has replaced.
        /// </summary>
        public static readonly CultureInfo UserInterfaceCulture = new CultureInfo("en-US");
        private static readonly CultureInfo AlternativeCulture = new CultureInfo("ru-RU");

        private double _currentValue;
        private string _rawValue = string.Empty;
        private bool _allowEmptyValue;
        /// <summary>
        /// The error field also marks emptiness. Null means a number is held,
        /// ArgumentEmptyException means empty, and any other exception means the text is invalid.
        /// </summary>
        private Exception _convertError;

        public DoubleViewModel(double initValue, String defaultStringFormat = null)
        {
            DefaultStringFormat = defaultStringFormat;
            SetNewValue(initValue);
        }

        public DoubleViewModel(bool allowEmptyValue, String defaultStringFormat = null)
            : this(0, defaultStringFormat)
        {
            _allowEmptyValue = allowEmptyValue;
        }

        public bool IsValid
        {
            // Valid when there is no error, or when empty values are allowed and the error is the
            // empty marker.
            get { return _convertError == null  ||  (_allowEmptyValue && _convertError is ArgumentEmptyException); }
        }

        public string DefaultStringFormat { private get; set; }

        public override string ToString()
        {
            // Invalid text is returned as typed. An allowed empty value gives "". A number is
            // otherwise formatted with DefaultStringFormat, or with the default format if none is
            // set.
            return !IsValid
                       ? _rawValue
                       : _allowEmptyValue && !HasValue
                             ? string.Empty
                             : string.IsNullOrWhiteSpace(DefaultStringFormat)
                                   ? _currentValue.ToString(UserInterfaceCulture)
                                   : _currentValue.ToString(DefaultStringFormat, UserInterfaceCulture);
        }

        /// <summary>
        /// Returns true only when the flag actually changes.
        /// </summary>
        public bool SetAllowEmptyValue(bool allow)
        {
            if (_allowEmptyValue != allow)
            {
                _allowEmptyValue = allow;
                return true;
            }
            return false;
        }

        public string GetValidationErrorMessage()
        {
            return IsValid ? string.Empty : _convertError.Message;
        }

        /// <summary>
        /// Raised while modify runs after a failed conversion, so the Get calls that modify
        /// triggers do not overwrite the invalid raw text with the model's old value.
        /// </summary>
        private bool _inputErrorHandling;
        public DoubleViewModel Get(DoublePropGet getModelPropValue)
        {
            if (!_inputErrorHandling)
                CurrentValue = getModelPropValue();
            return this;
        }

        /// <summary>
        /// Returns true when Assign reports a change and the model was updated, and false when
        /// nothing changed. When conversion fails, the error is kept and modify still runs so the
        /// UI can show the error, and then the exception is rethrown.
        /// </summary>
        public bool Set(DoubleViewModel source, DoublePropSet setModelPropValue, PropModify modify = null)
        {
            try
            {
                if (Assign(source))
                {
                    setModelPropValue(CurrentValue);
                    if (modify != null)
                        modify();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                SetValidationError(ex);
                if (modify != null)
                {
                    _inputErrorHandling = true;
                    try
                    {
                        modify();
                    }
                    finally
                    {
                        _inputErrorHandling = false;
                    }
                }

                throw;
            }
        }

        /// <summary>
        /// A null model value stores an ArgumentEmptyException to mark the instance empty, and an
        /// existing empty marker is kept. A non-null value goes through CurrentValue.
        /// </summary>
        public DoubleViewModel Get(NullDoublePropGet getModelPropNullableValue)
        {
            if (!_inputErrorHandling)
            {
                var doubleVal = getModelPropNullableValue();
                if (doubleVal.HasValue)
                    CurrentValue = doubleVal.Value;
                else if (!(_convertError is ArgumentEmptyException))
                    _convertError = new ArgumentEmptyException();
            }
            return this;
        }

        /// <summary>
        /// Works like Set, but an empty entry reaches the model as null.
        /// </summary>
        public bool SetNullable(DoubleViewModel source, NullDoublePropSet setModelPropNullableValue, PropModify modify = null)
        {
            try
            {
                if (Assign(source))
                {
                    if (HasValue)
                        setModelPropNullableValue(CurrentValue);
                    else
                        setModelPropNullableValue(null);

                    if (modify != null)
                        modify();
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                SetValidationError(ex);
                if (modify != null)
                {
                    _inputErrorHandling = true;
                    try
                    {
                        modify();
                    }
                    finally
                    {
                        _inputErrorHandling = false;
                    }
                }
                throw;
            }
        }

        /// <summary>
        /// Invalid sorts below valid, empty sorts below any number, and numbers compare by value.
        /// Two invalid or two empty instances compare equal. For example, invalid vs 5 gives -1,
        /// empty vs 5 gives -1, and 3 vs 5 gives -1.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                return this == null ? 0 : 1;
            if (this == null)
                return -1;

            var other = (DoubleViewModel)obj;

            if (!IsValid)
                return other.IsValid ? -1 : 0;
            if (!other.IsValid)
                return 1;

            if (HasValue)
                return !other.HasValue || _currentValue > other._currentValue
                    ? 1
                    : _currentValue < other._currentValue ? -1 : 0;

            return !other.HasValue ? 0 : -1;
        }

        /// <summary>
        /// Copies the source's raw text (empty for a null source) and parses it. Returns true when
        /// the number changed or when the validity/emptiness state changed. For example, with 2
        /// held and raw "x" shown, the input "2" parses to the unchanged number, but the state goes
        /// from 2 to 3, so it returns true. With empty values allowed, "" moves the state from 3 to
        /// 1 without throwing.
        /// </summary>
        private bool Assign(DoubleViewModel source)
        {
            var condition = GetCurrentState();
            // The error is cleared first, so the state computed at the end reflects only this
            // conversion.
            _convertError = null;
            try
            {
                var rawValue = source == null ? string.Empty : source._rawValue;
                _rawValue = rawValue;
                var doubleValue = ConvertRawToDouble(rawValue);
                if (doubleValue != _currentValue)
                {
                    _currentValue = doubleValue;
                    return true;
                }
            }
            catch (Exception ex)
            {
                _convertError = ex;
                if (!_allowEmptyValue || !(ex is ArgumentEmptyException))
                    throw;
            }

            return condition != GetCurrentState();
        }

        private int GetCurrentState()
        {
            // Bit 1 means valid, and bit 2 means a number is held or empty values are not allowed.
            var part1 = IsValid ? 0x01 : 0x00;
            var part2 = !_allowEmptyValue || HasValue ? 0x02 : 0x00;
            return part1 | part2;
        }

        private void SetValidationError(Exception error)
        {
            _convertError = error;
        }

        private double CurrentValue
        {
            // Reading throws the stored error when the text is invalid or allowed-empty, so
            // callers never receive a stale number.
            get { return !IsValid || _allowEmptyValue && !HasValue ? throw _convertError : _currentValue; }
            set
            {
                // When the instance is invalid or empty, the value is stored again even if the
                // number is equal, which clears the error and rebuilds the raw text.
                if (_currentValue != value || !IsValid || _allowEmptyValue && !HasValue)
                    SetNewValue(value);
            }
        }

        private bool HasValue
        {
            get { return _convertError == null; }
        }

        #region STATIC SUPPORT

        /// <summary>
        /// Builds a temporary instance from binding text. The ru-RU decimal separator is replaced
        /// with the en-US one, so "1,5" becomes "1.5". Conversion errors are stored on the
        /// instance, not thrown.
        /// </summary>
        private DoubleViewModel(string rawValue)
        {
            _rawValue = rawValue == null
                            ? string.Empty
                            : rawValue.Replace(AlternativeCulture.NumberFormat.NumberDecimalSeparator,
                                               UserInterfaceCulture.NumberFormat.NumberDecimalSeparator);
            try
            {
                _currentValue = ConvertRawToDouble(_rawValue);
            }
            catch (Exception ex)
            {
                SetValidationError(ex);
            }
        }

        /// <summary>
        /// Formats for display. Invalid text is returned as typed, and empty gives "". A composite
        /// format such as "{0:F2}" is applied in en-US, and the raw text is returned when no format
        /// is given or the format fails.
        /// </summary>
        public string Convert(String stringFormat)
        {
            if (!IsValid)
            {
                return _rawValue;
            }
            
            if (!HasValue)
            {
                return string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(stringFormat))
            {
                try
                {
                    return string.Format(UserInterfaceCulture, stringFormat, CurrentValue);
                }
                catch (FormatException)
                {}
            }

            return _rawValue;
        }

        public static DoubleViewModel ConvertBack(string rawValue)
        {
            return new DoubleViewModel(rawValue);
        }

        private static double ConvertRawToDouble(string rawValue)
        {
            if (string.IsNullOrWhiteSpace(rawValue))
            {
                // Empty or whitespace text raises ArgumentEmptyException, the exception used as
                // the empty marker.
                throw new ArgumentEmptyException();
            }

            try
            {
                return double.Parse(rawValue, UserInterfaceCulture);
            }
            catch (FormatException fe)
            {
                // Parse errors are rethrown with a user-facing message that contains the raw text,
                // and the original exception is kept as the inner one.
                throw new FormatException(string.Format("Значение \"{0}\" не является действительным числом.", rawValue), fe);
            }
            catch (OverflowException oe)
            {
                // The overflow message includes the raw text and the full double range.
                throw new OverflowException(
                    string.Format(UserInterfaceCulture, "Значение {0} выходит за пределы допустимого диапазона {1}...{2}.",
                                  rawValue, double.MinValue, double.MaxValue),
                    oe);
            }
        }

        private void SetNewValue(double newValue)
        {
            // The raw text is regenerated from the number and the error is cleared, so the
            // instance ends up valid and holding a value.
            _currentValue = newValue;
            _rawValue = _currentValue.ToString(UserInterfaceCulture);
            _convertError = null;
        }
        #endregion
    }
}
