/*
 * Gives the file-path picker four bindable dependency properties: the path text, a watermark, the
 * button tooltip and the button command. The code-behind has no file-selection logic of its own;
 * any such behaviour comes from outside, for example through the ICommand set on ButtonCommand.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Geolog.AdditionalControls {
    /// <summary>
    /// Interaction logic for SelectFilePathControl.xaml
    /// </summary>
    public partial class SelectFilePathControl
    {
        /// <summary>
        /// This is registered with no metadata, so FilePath is null until it is set or bound. A
        /// host binding to it is OneWay unless it asks for TwoWay, so edits made inside the control
        /// would not flow back without that.
        /// </summary>
        public static readonly DependencyProperty FilePathProperty
            = DependencyProperty.Register(nameof(FilePath), typeof(string), typeof(SelectFilePathControl));
        public string FilePath {
            get { return (string)GetValue(FilePathProperty); }
            set { SetValue(FilePathProperty, value); }
        }
        public static readonly DependencyProperty WatermarkProperty
            = DependencyProperty.Register(nameof(Watermark), typeof(string), typeof(SelectFilePathControl), new PropertyMetadata("Put text here…"));
        public string Watermark {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }
        public static readonly DependencyProperty ButtonToolTipProperty
            = DependencyProperty.Register(nameof(ButtonToolTip), typeof(string), typeof(SelectFilePathControl));
        public string ButtonToolTip {
            get { return (string)GetValue(ButtonToolTipProperty); }
            set { SetValue(ButtonToolTipProperty, value); }
        }
        public static readonly DependencyProperty ButtonCommandProperty
            = DependencyProperty.Register(nameof(ButtonCommand), typeof(ICommand), typeof(SelectFilePathControl));
        public ICommand ButtonCommand {
            get { return (ICommand)GetValue(ButtonCommandProperty); }
            set { SetValue(ButtonCommandProperty, value); }
        }

        public SelectFilePathControl() {
            InitializeComponent();
        }
    }
}
