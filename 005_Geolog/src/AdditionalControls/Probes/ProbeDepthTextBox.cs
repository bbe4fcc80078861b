/*
 * Edits a Depth value as text, shown through Depth.InterfaceDepth and parsed back as either a
 * single depth or a from-to range. On initialization it replaces its own Text binding with a copy
 * that uses a private converter, whose precision comes from the original StringFormat with a
 * default of 2. Unparseable input leaves the source unchanged and reloads the text from it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Geolog.AdditionalControls.TextBoxes;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Sybedor.Probes;

namespace Geolog.AdditionalControls.Probes
{
  internal sealed class ProbeDepthTextBox : TextBox
  {
    private sealed class DepthConverter : IValueConverter
    {
      public DepthConverter(ProbeDepthTextBox tBox, int precision)
      {
        _tBox = tBox;
        _precision = precision;
      }

      private readonly int _precision;
      private readonly ProbeDepthTextBox _tBox;

      /// <summary>
      /// Rejects a leading minus, so negative depths fail. Empty text also fails.
      /// </summary>
      private static bool IsPositiveNumber(string str)
      {
        return str.Any() && str.First() != '-';
      }

      public object Convert(object value, Type targetType, object precision, CultureInfo culture)
      {
        var depth = value as Depth;
        if (depth == null)
        {
          throw new TypeMismatchException("Переданный аргумент не является 'Depth'.");
        }

        return depth.InterfaceDepth;
      }

      public object ConvertBack(object value, Type targetType, object precision, CultureInfo culture)
      {
        var str = value as string;
        if (str == null)
        {
          throw new TypeMismatchException("Переданный аргумент не является 'string'.");
        }

        // The split stops at the first hyphen: "3-7.5" gives From 3 and To 7.5, and "3--7" gives
        // parts "3" and "-7", which fails the sign check.
        if (IsPositiveNumber(str))
        {
          var parts = str.Split(new[]
          {
            '-'
          }, 2, StringSplitOptions.RemoveEmptyEntries);
          double toDepth;

          switch (parts.Count())
          {
            case 1:
              // Parses the whole text rather than parts[0], so input with a trailing hyphen such
              // as "3-" reaches the parser intact.
              if (DoubleHelper.TryParseDouble(str, out toDepth, _precision))
              {
                return new Depth
                {
                  From = null,
                  To = toDepth
                };
              }

              break;
            case 2:
              double fromDepth;
              double toDepthVar;

              if (IsPositiveNumber(parts[1]) && DoubleHelper.TryParseDouble(parts[0], out fromDepth, _precision) &&
                  DoubleHelper.TryParseDouble(parts[1], out toDepthVar, _precision))
              {
                return new Depth
                {
                  From = fromDepth,
                  To = toDepthVar
                };
              }

              break;
          }
        }

        // Rejected input is replaced by the current source value, and DoNothing keeps the source
        // untouched.
        _tBox.UpdateTarget();
        return Binding.DoNothing;
      }
    }

    private BindingExpression _textBindExpression;

    public ProbeDepthTextBox()
    {
      Initialized += OnInitialized;
    }

    private void OnInitialized(object sender, EventArgs eventArgs)
    {
      // In the designer the handler stays subscribed and the binding is left as authored.
      if (CommonHelpers.IsInDesignMode)
      {
        return;
      }

      Initialized -= OnInitialized;
      var b = BindingOperations.GetBinding(this, TextProperty);
      if (b == null)
      {
        throw new InvalidOperationException("Binding not defined.");
      }

      // Only Path, StringFormat and ValidatesOnDataErrors carry over to the new binding; other
      // settings of the authored binding are dropped.
      var n = DoubleTextBox.GetPrecisionFromStringFormat(b.StringFormat, 2);
      var binding = new Binding
      {
        Path = b.Path,
        StringFormat = b.StringFormat,
        Converter = new DepthConverter(this, n),
        ValidatesOnDataErrors = b.ValidatesOnDataErrors
      };
      BindingOperations.ClearBinding(this, TextProperty);
      BindingOperations.SetBinding(this, TextProperty, binding);
      // Kept so the converter can refresh the displayed text after rejecting input.
      _textBindExpression = BindingOperations.GetBindingExpression(this, TextProperty);
    }

    private void UpdateTarget()
    {
      if (_textBindExpression != null)
      {
        _textBindExpression.UpdateTarget();
      }
    }
  }
}
