/*
 * A templated control that shows an experiment's header and expander content, and can place extra
 * toolbar content into a nested group box's template. Its add-experiment command calls
 * AddExperiment on the DataContext when it implements IBaseExpVmProps, then raises AddExperiment
 * to subscribers held by _addExperimentHandler. CleanUp clears the expander content's DataContext
 * and passes CleanUp on to that content's logical ISupportCleanUp children and then to the content
 * itself.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.Experiments;
using GalaSoft.MvvmLight.CommandWpf;

namespace Geolog.AdditionalControls.Experiments
{
    /// <summary>
    /// представлялка содержимого эксперимента
    /// </summary>
    [TemplatePart(Name = PartToolbarName, Type = typeof(ContentControl))]
    internal sealed class BaseContentPresenter : Control, ISupportCleanUp
    {
        public BaseContentPresenter()
        {
            AddExpCmd = new RelayCommand(AddExpCmd_Execute);
        }

        /// <summary>
        /// Set after the first OnApplyTemplate outside the designer, so the body of InitControl
        /// runs at most once per instance even if the template is applied again.
        /// </summary>
        private bool _initializedControl;

        public event Action AddExperiment
        {
            // Subscribers are stored in _addExperimentHandler rather than in a delegate field, and
            // its Invoke raises the event.
            add {_addExperimentHandler.AddSubscriber(value);}
            remove {_addExperimentHandler.RemoveSubscriber(value);}
        }

        private readonly WeakEventImplAction _addExperimentHandler = new WeakEventImplAction();

        private const string PartToolbarName = "PART_Toolbar";

        public static readonly DependencyProperty ExperimentHeaderProperty =
               DependencyProperty.Register("ExperimentHeader", typeof(object), typeof(BaseContentPresenter));   

        public static readonly DependencyProperty ExpExpanderContentProperty =
               DependencyProperty.Register("ExpExpanderContent", typeof(object), typeof(BaseContentPresenter));

        private void InitControl()
        {
            if(_initializedControl) return;

            // Toolbar content is placed only if PartToolbarContent was set before the template was
            // applied, because it is a plain property and InitControl does not run again.
            if (PartToolbarContent != null)
            {
                // PART_Toolbar is inside the template of the element named "GroupBox", not in this
                // control's template, so that template must be applied before FindName can find
                // the part; if no element named "GroupBox" exists, groupBox is null and the next
                // line throws.
                var groupBox = (GroupBox) Template.FindName("GroupBox", this);
                groupBox.ApplyTemplate();
                var partToolbar = (ContentControl)groupBox.Template.FindName(PartToolbarName, groupBox);
                partToolbar.Content = PartToolbarContent;
            }

            _initializedControl = true;
        }

        private void AddExpCmd_Execute()
        {
            // Without an IBaseExpVmProps DataContext the command does nothing and the event is not
            // raised.
            var expViewModel = DataContext as IBaseExpVmProps;
            if (expViewModel != null)
            {
                expViewModel.AddExperiment();
                // Subscribers are notified only after the view model has added the experiment.
                _addExperimentHandler.Invoke();
            }
        }


        public RelayCommand AddExpCmd { get; private set; }

        public static readonly DependencyProperty IsEnabledToolbarProperty =  
            DependencyProperty.Register("IsEnabledToolbar", typeof(bool), typeof(BaseContentPresenter),
                new PropertyMetadata(true));
        

        public object ExperimentHeader
        {
            get { return GetValue(ExperimentHeaderProperty); }
            set { SetValue(ExperimentHeaderProperty, value); }
        }

        /// <summary>
        /// Контент экспандера
        /// </summary>
        public object ExpExpanderContent
        {
            get { return GetValue(ExpExpanderContentProperty); }
            set { SetValue(ExpExpanderContentProperty, value); }
        }

        public object PartToolbarContent { private get; set; }

        public bool IsEnabledToolbar
        {
            get { return (bool)GetValue(IsEnabledToolbarProperty); }
            set { SetValue(IsEnabledToolbarProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // In the designer the toolbar is not placed and _initializedControl stays false.
            if (DesignerProperties.GetIsInDesignMode(this)) return;

            InitControl();            
        }


        #region ISupportCleanUp

        public void CleanUp()
        {
            // The content's DataContext is cleared before any child is cleaned up.
            var element = this.ExpExpanderContent as FrameworkElement;
            if(element != null)
                element.DataContext = null;

            // ToArray collects all matching children before any CleanUp runs, so cleanup that
            // changes the logical tree does not disturb the enumeration.
            var supportCleanUpObjs = (this.ExpExpanderContent as DependencyObject)
                .FindLogicalUiChildren<ISupportCleanUp>()
                .ToArray();

            foreach (var child in supportCleanUpObjs)
                child.CleanUp();

            // The content itself is cleaned last, after its descendants.
            var supportCleanUpFromContent = ExpExpanderContent as ISupportCleanUp;
            if(supportCleanUpFromContent != null)
                supportCleanUpFromContent.CleanUp();
        }

        #endregion
    }
}
