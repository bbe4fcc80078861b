/*
 * Splits a three-by-three host Grid between two labelled panels, placed side by side when
 * IsVertical is true and stacked otherwise, with the splitter in the middle cell. Position is the
 * first panel's share in percent: writes become star lengths on the outer row or column
 * definitions, and reads are measured back from the first panel's actual size. Template buttons
 * reach the splitter through the CollapseAction and ToggleAction trigger actions, which collapse
 * or restore a panel or swap orientation. After a drag or a size change of the first panel,
 * OnSplitterMoved snaps near-edge positions to 0 or 100 and swaps button icons and tooltips.
 * OnApplyTemplate must run before layout writes; PositionInternal calls ApplyTemplate itself when
 * it has not yet run.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Common;
using Geolog.Helpers;
using Microsoft.Xaml.Behaviors;

namespace Geolog.AdditionalControls.ExtendedSplitter
{
  /// <summary>
  /// The two label parts are not looked up in this control's template but among the host grid's
  /// children, in OnApplyTemplate.
  /// </summary>
  [TemplatePart(Name = CollapseUpBtnName, Type = typeof(Button))]
  [TemplatePart(Name = CollapseDownBtnName, Type = typeof(Button))]
  [TemplatePart(Name = CollapseRightBtnName, Type = typeof(Button))]
  [TemplatePart(Name = CollapseLeftBtnName, Type = typeof(Button))]
  [TemplatePart(Name = ToggleVerticalBtnName, Type = typeof(Button))]
  [TemplatePart(Name = ToggleHorizontalBtnName, Type = typeof(Button))]
  [TemplatePart(Name = "PART_Panel1", Type = typeof(Label))]
  [TemplatePart(Name = "PART_Panel2", Type = typeof(Label))]
  internal sealed class ExtendedGridSplitter : GridSplitter
  {
    #region Поля

    /// <summary>
    /// Defaults to 50, an even split. Changes reach the layout through the value-changed listener
    /// that the constructor registers.
    /// </summary>
    public static readonly DependencyProperty PositionProperty = DependencyProperty.Register(
      "Position",
      typeof(double),
      typeof(ExtendedGridSplitter),
      new FrameworkPropertyMetadata(50.0));

    /// <summary>
    /// These names must match both the TemplatePart attributes and the part names in the style's
    /// template, or OnApplyTemplate throws.
    /// </summary>
    private const string CollapseUpBtnName = "PART_CollapseUpBtn";
    private const string CollapseDownBtnName = "PART_CollapseDownBtn";
    private const string CollapseRightBtnName = "PART_CollapseRightBtn";
    private const string CollapseLeftBtnName = "PART_CollapseLeftBtn";
    private const string ToggleVerticalBtnName = "PART_ToggleVertical";
    private const string ToggleHorizontalBtnName = "PART_ToggleHorizontal";

    private Button _btnCollapseDown;
    private Button _btnCollapseLeft;
    private Button _btnCollapseRight;
    private Button _btnCollapseUp;
    private Button _btnToggleHorizontal;
    private Button _btnToggleVertical;
    private ColumnDefinition _colPanel1;
    private ColumnDefinition _colPanel2;
    /// <summary>
    /// True after OnSplitterMoved has snapped to an edge; UnDocked uses it to reset icons only once
    /// per un-collapse.
    /// </summary>
    private bool _collapsed;
    /// <summary>
    /// Open split saved for the stacked layout; _vOld holds the same for the side-by-side layout,
    /// and Restore reads back whichever matches IsVertical.
    /// </summary>
    private double _hOld;
    /// <summary>
    /// Set while the splitter holds mouse capture, so panel size changes during a drag are left to
    /// OnLostMouseCapture.
    /// </summary>
    private bool _hasMouseCapture;
    private Image _imgCollapseDown;
    private Image _imgCollapseLeft;
    private Image _imgCollapseRight;
    private Image _imgCollapseUp;
    private Image _imgRestoreDown;
    private Image _imgRestoreLeft;
    private Image _imgRestoreRight;
    private Image _imgRestoreUp;
    private Image _imgToggleHorizontal;
    private Image _imgToggleVertical;
    private bool _isVertical;
    private Grid _layoutRootGrid;
    private Label _panel1Label;
    private Label _panel2Label;
    /// <summary>
    /// One-shot flag set by a host grid resize and cleared by the next first-panel size change,
    /// which is then ignored.
    /// </summary>
    private bool _parentResizing;
    /// <summary>
    /// Split of the orientation not currently shown; ToggleResizeDirection swaps it with the live
    /// Position.
    /// </summary>
    private double _prevPos;
    /// <summary>
    /// First panel's width or height at mouse capture, compared on release to tell a drag from a
    /// plain click.
    /// </summary>
    private double _prevSize;
    private RowDefinition _rowPanel1;
    private RowDefinition _rowPanel2;
    /// <summary>
    /// Set at the start of OnApplyTemplate so that PositionInternal writes made inside it do not
    /// call ApplyTemplate again.
    /// </summary>
    private bool _templateApplied;
    /// <summary>
    /// Set during ToggleResizeDirection so the panel resize it causes does not trigger snapping.
    /// </summary>
    private bool _toggling;
    private double _vOld;

    #endregion

    #region Свойства

    /// <summary>
    /// Assigning this only re-places the splitter and labels in the grid; the split percentage is
    /// left alone, as ToggleResizeDirection sets it separately.
    /// </summary>
    public bool IsVertical
    {
      get { return _isVertical; }
      set
      {
        _isVertical = value;
        if (value)
        {
          SetResizeColumns();
        }
        else
        {
          SetResizeRows();
        }
      }
    }

    /// <summary>
    /// The getter measures the live layout rather than reading the dependency property, so it can
    /// differ from the stored value after a drag.
    /// </summary>
    public double Position
    {
      get { return PositionInternal; }
      set
      {
        // The value-changed listener applies the new value to the layout, but it does not fire
        // when the property already holds this value, so the direct write below covers that case.
        SetValue(PositionProperty, value);
        PositionInternal = value;
      }
    }

    /// <summary>
    /// Bridges percentages and star lengths; the getter leaves the splitter's own thickness out of
    /// the total.
    /// </summary>
    private double PositionInternal
    {
      get
      {
        // Example: host width 513, splitter width 13, first panel 250 wide gives 250*100/(513-13)
        // = 50.
        return IsVertical
          ? _panel1Label.ActualWidth*100/(_layoutRootGrid.ActualWidth - ActualWidth)
          : _panel1Label.ActualHeight*100/(_layoutRootGrid.ActualHeight - ActualHeight);
      }

      set
      {
        // Values outside 0..100, NaN and infinity are dropped without any change or error.
        if (double.IsInfinity(value) || double.IsNaN(value) || value > 100 || value < 0)
        {
          return;
        }

        if (!_templateApplied)
        {
          ApplyTemplate();
        }

        // Example: 30 gives 30* and 70*, so the first panel takes 30 percent of the space left
        // beside the fixed middle track.
        var lv = new GridLength(value, GridUnitType.Star);
        var rv = new GridLength(100 - value, GridUnitType.Star);

        if (IsVertical)
        {
          _colPanel1.Width = lv;
          _colPanel2.Width = rv;
        }
        else
        {
          _rowPanel1.Height = lv;
          _rowPanel2.Height = rv;
        }
      }
    }

    /// <summary>
    /// Anything below 1 or above 99 percent counts as collapsed, matching the snap thresholds in
    /// OnSplitterMoved.
    /// </summary>
    private bool IsCollapsed { get { return Position > 99 || Position < 1; } }

    /// <summary>
    /// Each directional check also matches the orientation; for example, a side-by-side layout at 0
    /// percent counts as collapsed left but not up.
    /// </summary>
    private bool IsCollapsedDown { get { return Position > 99 && !IsVertical; } }

    private bool IsCollapsedUp { get { return Position < 1 && !IsVertical; } }

    private bool IsCollapsedRight { get { return Position > 99 && IsVertical; } }

    private bool IsCollapsedLeft { get { return Position < 1 && IsVertical; } }

    #endregion

    #region Конструкторы

    /// <summary>
    /// The listener added here stays registered until CleanUp removes it. ResizeBehavior
    /// PreviousAndNext makes a drag resize the tracks on both sides of the splitter.
    /// </summary>
    public ExtendedGridSplitter()
    {
      InitImages();
      DependencyPropertyDescriptor.FromProperty(PositionProperty, typeof(ExtendedGridSplitter))
        .AddValueChanged(this, PositionDependencyProperty_OnChanged);
      // The first toggle of orientation opens the other layout at an even split.
      _prevPos = 50;
      HorizontalAlignment = HorizontalAlignment.Stretch;
      VerticalAlignment = VerticalAlignment.Stretch;
      ResizeBehavior = GridResizeBehavior.PreviousAndNext;
      UseLayoutRounding = true;
      var t = new Thickness(0);
      Margin = t;
      Padding = t;
      BorderThickness = t;
    }

    /// <summary>
    /// Builds each button icon once; the same Image objects are reassigned as button content
    /// whenever the dock state changes. Up and down icons are 5 by 7, left and right icons 7 by 5.
    /// </summary>
    private void InitImages()
    {
      _imgCollapseUp = new Image
      {
        Source = new BitmapImage(
          new Uri("pack://application:,,,/Geolog;component/AdditionalControls/ExtendedSplitter/ico/black/SplitArrow_CollapseUp.png",
            UriKind.RelativeOrAbsolute)),
        Width = 5,
        Height = 7
      };

      _imgCollapseDown = new Image
      {
        Source = new BitmapImage(
          new Uri("pack://application:,,,/Geolog;component/AdditionalControls/ExtendedSplitter/ico/black/SplitArrow_CollapseDown.png",
            UriKind.RelativeOrAbsolute)),
        Width = 5,
        Height = 7
      };

      _imgCollapseLeft = new Image
      {
        Source = new BitmapImage(
          new Uri("pack://application:,,,/Geolog;component/AdditionalControls/ExtendedSplitter/ico/black/SplitArrow_CollapseLeft.png",
            UriKind.RelativeOrAbsolute)),
        Width = 7,
        Height = 5
      };

      _imgCollapseRight = new Image
      {
        Source = new BitmapImage(
          new Uri("pack://application:,,,/Geolog;component/AdditionalControls/ExtendedSplitter/ico/black/SplitArrow_CollapseRight.png",
            UriKind.RelativeOrAbsolute)),
        Width = 7,
        Height = 5
      };

      _imgRestoreUp = new Image
      {
        Source = new BitmapImage(
          new Uri("pack://application:,,,/Geolog;component/AdditionalControls/ExtendedSplitter/ico/black/SplitArrow_RestoreUp.png",
            UriKind.RelativeOrAbsolute)),
        Width = 5,
        Height = 7
      };

      _imgRestoreDown = new Image
      {
        Source = new BitmapImage(
          new Uri("pack://application:,,,/Geolog;component/AdditionalControls/ExtendedSplitter/ico/black/SplitArrow_RestoreDown.png",
            UriKind.RelativeOrAbsolute)),
        Width = 5,
        Height = 7
      };

      _imgRestoreLeft = new Image
      {
        Source = new BitmapImage(
          new Uri("pack://application:,,,/Geolog;component/AdditionalControls/ExtendedSplitter/ico/black/SplitArrow_RestoreLeft.png",
            UriKind.RelativeOrAbsolute)),
        Width = 7,
        Height = 5
      };

      _imgRestoreRight = new Image
      {
        Source = new BitmapImage(
          new Uri("pack://application:,,,/Geolog;component/AdditionalControls/ExtendedSplitter/ico/black/SplitArrow_RestoreRight.png",
            UriKind.RelativeOrAbsolute)),
        Width = 7,
        Height = 5
      };

      _imgToggleVertical = new Image
      {
        Source = new BitmapImage(
          new Uri("pack://application:,,,/Geolog;component/AdditionalControls/ExtendedSplitter/ico/black/SplitOrientation_Horizontal.png",
            UriKind.RelativeOrAbsolute)),
        Width = 7,
        Height = 5
      };

      _imgToggleHorizontal = new Image
      {
        Source = new BitmapImage(
          new Uri("pack://application:,,,/Geolog;component/AdditionalControls/ExtendedSplitter/ico/black/SplitOrientation_Vertical.png",
            UriKind.RelativeOrAbsolute)),
        Width = 5,
        Height = 7
      };
    }

    #endregion

    #region Методы

    /// <summary>
    /// Snaps and updates the buttons: below 1 percent counts as collapsed toward the first panel,
    /// above 99 as collapsed toward the second, and anything between reopens.
    /// </summary>
    private void OnSplitterMoved()
    {
      if (Position < 1)
      {
        // Writing an exact 0 or 100 replaces a near-edge leftover such as 0.4 percent with a clean
        // 0* and 100* pair.
        Position = 0;
        DockedToStart();
      }
      else if (Position > 99)
      {
        Position = 100;
        DockedToEnd();
      }
      else
      {
        UnDocked();
      }
    }

    /// <summary>
    /// The splitter goes into the middle column spanning all rows, and the panels take the outer
    /// columns. The labels are null until the template has been applied, so only the splitter moves
    /// before then.
    /// </summary>
    private void SetResizeColumns()
    {
      SetValue(Grid.RowProperty, 0);
      SetValue(Grid.RowSpanProperty, 3);
      SetValue(Grid.ColumnProperty, 1);
      SetValue(Grid.ColumnSpanProperty, 1);
      ResizeDirection = GridResizeDirection.Columns;

      if (_panel1Label != null)
      {
        _panel1Label.SetValue(Grid.RowProperty, 0);
        _panel1Label.SetValue(Grid.RowSpanProperty, 3);
        _panel1Label.SetValue(Grid.ColumnProperty, 0);
        _panel1Label.SetValue(Grid.ColumnSpanProperty, 1);
      }

      if (_panel2Label == null) return;

      _panel2Label.SetValue(Grid.RowProperty, 0);
      _panel2Label.SetValue(Grid.RowSpanProperty, 3);
      _panel2Label.SetValue(Grid.ColumnProperty, 2);
      _panel2Label.SetValue(Grid.ColumnSpanProperty, 1);
    }

    /// <summary>
    /// Mirror of SetResizeColumns: the splitter takes the middle row spanning all columns, and the
    /// panels take the top and bottom rows.
    /// </summary>
    private void SetResizeRows()
    {
      SetValue(Grid.RowProperty, 1);
      SetValue(Grid.RowSpanProperty, 1);
      SetValue(Grid.ColumnProperty, 0);
      SetValue(Grid.ColumnSpanProperty, 3);
      ResizeDirection = GridResizeDirection.Rows;

      if (_panel1Label != null)
      {
        _panel1Label.SetValue(Grid.RowProperty, 0);
        _panel1Label.SetValue(Grid.RowSpanProperty, 1);
        _panel1Label.SetValue(Grid.ColumnProperty, 0);
        _panel1Label.SetValue(Grid.ColumnSpanProperty, 3);
      }

      if (_panel2Label == null) return;

      _panel2Label.SetValue(Grid.RowProperty, 2);
      _panel2Label.SetValue(Grid.RowSpanProperty, 1);
      _panel2Label.SetValue(Grid.ColumnProperty, 0);
      _panel2Label.SetValue(Grid.ColumnSpanProperty, 3);
    }

    /// <summary>
    /// Sets the collapsed side to a fixed 0 and the other to 1*, bypassing Position; once layout
    /// updates, Position reads 0 for Top or Left and 100 for Right or Bottom.
    /// </summary>
    private void CollapseSimple(Dock direction)
    {
      switch (direction)
      {
        case Dock.Top:
          _rowPanel1.Height = new GridLength(0);
          _rowPanel2.Height = new GridLength(1, GridUnitType.Star);
          break;
        case Dock.Left:
          _colPanel1.Width = new GridLength(0);
          _colPanel2.Width = new GridLength(1, GridUnitType.Star);
          break;
        case Dock.Right:
          _colPanel2.Width = new GridLength(0);
          _colPanel1.Width = new GridLength(1, GridUnitType.Star);
          break;
        case Dock.Bottom:
          _rowPanel2.Height = new GridLength(0);
          _rowPanel1.Height = new GridLength(1, GridUnitType.Star);
          break;
      }
    }

    /// <summary>
    /// Applies dependency-property changes, such as those from bindings or styles, to the grid
    /// definitions.
    /// </summary>
    private void PositionDependencyProperty_OnChanged(object sender, EventArgs e)
    {
      PositionInternal = (double) GetValue(PositionProperty);
    }

    /// <summary>
    /// Host resizes also resize the first panel, and the flag set here keeps that change from being
    /// treated as a user move.
    /// </summary>
    private void LayoutRoot_OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
      _parentResizing = true;
    }

    private void Panel1_OnSizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
    {
      // Consumes the flag so only one following size change is skipped.
      if (_parentResizing)
      {
        _parentResizing = false;
        return;
      }

      // Drags are handled on capture loss, and toggles restore their own position.
      if (_hasMouseCapture || _toggling)
      {
        return;
      }

      OnSplitterMoved();
    }

    /// <summary>
    /// Saves the open split only when not already collapsed, so collapsing again from an edge does
    /// not overwrite the saved value with 0 or 100. Icons update later, when the resulting
    /// first-panel size change reaches OnSplitterMoved.
    /// </summary>
    private void Collapse(Dock direction)
    {
      if (!IsCollapsed)
      {
        if (IsVertical)
        {
          _vOld = Position;
        }
        else
        {
          _hOld = Position;
        }
      }

      CollapseSimple(direction);
    }

    /// <summary>
    /// Example: collapsing Top from 35 percent in a stacked layout saved _hOld = 35, and this sets
    /// Position back to 35.
    /// </summary>
    private void Restore()
    {
      Position = IsVertical ? _vOld : _hOld;
    }

    /// <summary>
    /// Keeps one remembered split per orientation. Example: stacked at 30 with _prevPos 50 becomes
    /// side by side at 50 with _prevPos 30, and toggling again returns to 30.
    /// </summary>
    public void ToggleResizeDirection()
    {
      _toggling = true;
      var tempPos = _prevPos;
      // Must be read before IsVertical flips, because the Position getter measures along the
      // current orientation.
      _prevPos = Position;
      IsVertical = !IsVertical;
      Position = tempPos;
      _toggling = false;
    }

    /// <summary>
    /// First panel collapsed: the up and left buttons switch to restore icons and tooltips, while
    /// the down and right buttons show collapse again.
    /// </summary>
    private void DockedToStart()
    {
      _collapsed = true;
      _btnCollapseUp.Content = _imgRestoreDown;
      _btnCollapseUp.ToolTip = "Развернуть верхнюю панель";
      _btnCollapseDown.Content = _imgCollapseDown;
      _btnCollapseDown.ToolTip = "Свернуть нижнюю панель";
      _btnCollapseLeft.Content = _imgRestoreRight;
      _btnCollapseLeft.ToolTip = "Развернуть левую панель";
      _btnCollapseRight.Content = _imgCollapseRight;
      _btnCollapseRight.ToolTip = "Свернуть правую панель";
    }

    private void DockedToEnd()
    {
      _collapsed = true;
      _btnCollapseUp.Content = _imgCollapseUp;
      _btnCollapseUp.ToolTip = "Свернуть верхнюю панель";
      _btnCollapseDown.Content = _imgRestoreUp;
      _btnCollapseDown.ToolTip = "Развернуть нижнюю панель";
      _btnCollapseLeft.Content = _imgCollapseLeft;
      _btnCollapseLeft.ToolTip = "Свернуть левую панель";
      _btnCollapseRight.Content = _imgRestoreLeft;
      _btnCollapseRight.ToolTip = "Развернуть правую панель";
    }

    /// <summary>
    /// The early return skips redundant content writes on every ordinary move while the layout
    /// stays open.
    /// </summary>
    private void UnDocked()
    {
      if (!_collapsed)
      {
        return;
      }

      _collapsed = false;
      _btnCollapseUp.Content = _imgCollapseUp;
      _btnCollapseUp.ToolTip = "Свернуть верхнюю панель";
      _btnCollapseDown.Content = _imgCollapseDown;
      _btnCollapseDown.ToolTip = "Свернуть нижнюю панель";
      _btnCollapseLeft.Content = _imgCollapseLeft;
      _btnCollapseLeft.ToolTip = "Свернуть левую панель";
      _btnCollapseRight.Content = _imgCollapseRight;
      _btnCollapseRight.ToolTip = "Свернуть правую панель";
    }

    /// <summary>
    /// Each direction toggles: when already collapsed toward that side it restores the saved split,
    /// otherwise it collapses that side.
    /// </summary>
    public void CollapseAction(Dock direction)
    {
      switch (direction)
      {
        case Dock.Top:
          if (IsCollapsedUp)
          {
            Restore();
          }
          else
          {
            Collapse(Dock.Top);
          }
          break;
        case Dock.Bottom:
          if (IsCollapsedDown)
          {
            Restore();
          }
          else
          {
            Collapse(Dock.Bottom);
          }
          break;
        case Dock.Left:
          if (IsCollapsedLeft)
          {
            Restore();
          }
          else
          {
            Collapse(Dock.Left);
          }
          break;
        case Dock.Right:
          if (IsCollapsedRight)
          {
            Restore();
          }
          else
          {
            Collapse(Dock.Right);
          }
          break;
      }
    }

    /// <summary>
    /// The property descriptor keeps a reference to this splitter until the listener is removed.
    /// After this call the Position getter can no longer measure the layout.
    /// </summary>
    public void CleanUp()
    {
      DependencyPropertyDescriptor.FromProperty(PositionProperty, typeof(ExtendedGridSplitter))
        .RemoveValueChanged(this, PositionDependencyProperty_OnChanged);
      _layoutRootGrid = null;
      _panel1Label = null;
      _panel2Label = null;
    }

    #endregion

    #region Обработка событий

    /// <summary>
    /// Finds its parts, validates the host grid, caches the outer track definitions and subscribes
    /// to size events; it must complete before any layout write.
    /// </summary>
    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();
      _templateApplied = true;
      // In the designer, lookup still happens but validation, caching and event wiring are
      // skipped.
      var isInDesignMode = DesignerProperties.GetIsInDesignMode(new DependencyObject());

      // The host grid and both labels come from the visual tree around the splitter, not from its
      // own template.
      _layoutRootGrid = this.FindVisualUiParent<Grid>();
      _panel1Label = _layoutRootGrid.FindVisualUiChild<Label>("PART_Panel1");
      _panel2Label = _layoutRootGrid.FindVisualUiChild<Label>("PART_Panel2");
      _btnCollapseUp = Template.FindName(CollapseUpBtnName, this) as Button;
      _btnCollapseDown = Template.FindName(CollapseDownBtnName, this) as Button;
      _btnCollapseRight = Template.FindName(CollapseRightBtnName, this) as Button;
      _btnCollapseLeft = Template.FindName(CollapseLeftBtnName, this) as Button;
      _btnToggleVertical = Template.FindName(ToggleVerticalBtnName, this) as Button;
      _btnToggleHorizontal = Template.FindName(ToggleHorizontalBtnName, this) as Button;

      if (isInDesignMode)
      {
        return;
      }


      #region Проверка загрузки контролов из словаря стилей в динамическом режиме

      if (_btnCollapseUp == null)
      {
        throw new ResourceReferenceKeyNotFoundException("Не удалось найти часть элемента управления в словаре стилей: ", CollapseUpBtnName);
      }

      if (_btnCollapseDown == null)
      {
        throw new ResourceReferenceKeyNotFoundException("Не удалось найти часть элемента управления в словаре стилей: ", CollapseDownBtnName);
      }

      if (_btnCollapseLeft == null)
      {
        throw new ResourceReferenceKeyNotFoundException("Не удалось найти часть элемента управления в словаре стилей: ", CollapseLeftBtnName);
      }

      if (_btnCollapseRight == null)
      {
        throw new ResourceReferenceKeyNotFoundException("Не удалось найти часть элемента управления в словаре стилей: ", CollapseRightBtnName);
      }

      if (_btnToggleHorizontal == null)
      {
        throw new ResourceReferenceKeyNotFoundException("Не удалось найти часть элемента управления в словаре стилей: ", ToggleHorizontalBtnName);
      }

      if (_btnToggleVertical == null)
      {
        throw new ResourceReferenceKeyNotFoundException("Не удалось найти часть элемента управления в словаре стилей: ", ToggleVerticalBtnName);
      }

      if (_layoutRootGrid == null)
      {
        throw new ResourceReferenceKeyNotFoundException("Не удалось найти часть элемента управления в словаре стилей: ", "layoutRootGrid");
      }

      if (_panel1Label == null)
      {
        throw new ResourceReferenceKeyNotFoundException("Не удалось найти часть элемента управления в словаре стилей: ", "PART_Panel1");
      }

      if (_panel2Label == null)
      {
        throw new ResourceReferenceKeyNotFoundException("Не удалось найти часть элемента управления в словаре стилей: ", "PART_Panel2");
      }

      #endregion

      // The host must be exactly three by three with a 13-pixel middle row and column, since
      // PositionInternal and CollapseSimple write only the outer tracks.
      if (_layoutRootGrid.ColumnDefinitions.Count != 3)
      {
        throw new Exception("Количество колонок контейнера компоновки должно быть равным 3");
      }

      if (_layoutRootGrid.RowDefinitions.Count != 3)
      {
        throw new Exception("Количество строк контейнера компоновки должно быть равным 3");
      }

      if (_layoutRootGrid.RowDefinitions[1].Height != new GridLength(13))
      {
        throw new Exception("Высота второй строки контейнера компоновки должна быть равна 13");
      }

      if (_layoutRootGrid.ColumnDefinitions[1].Width != new GridLength(13))
      {
        throw new Exception("Ширина второй колонки контейнера компоновки должна быть равна 13");
      }

      // Index 1 is the splitter's own track, so the panels always sit at indices 0 and 2.
      _colPanel1 = _layoutRootGrid.ColumnDefinitions[0];
      _colPanel2 = _layoutRootGrid.ColumnDefinitions[2];
      _rowPanel1 = _layoutRootGrid.RowDefinitions[0];
      _rowPanel2 = _layoutRootGrid.RowDefinitions[2];

      _layoutRootGrid.SizeChanged += LayoutRoot_OnSizeChanged;
      _panel1Label.SizeChanged += Panel1_OnSizeChanged;

      _btnCollapseUp.Content = _imgCollapseUp;
      _btnCollapseDown.Content = _imgCollapseDown;
      _btnCollapseLeft.Content = _imgCollapseLeft;
      _btnCollapseRight.Content = _imgCollapseRight;
      _btnToggleVertical.Content = _imgToggleVertical;
      _btnToggleHorizontal.Content = _imgToggleHorizontal;
      
      // Two successive writes leave an even split regardless of the dependency property's value;
      // when PositionInternal itself triggered ApplyTemplate, the caller's value is then written
      // over this.
      PositionInternal = 49;
      PositionInternal = 50;
    }

    protected override void OnGotMouseCapture(System.Windows.Input.MouseEventArgs e)
    {
      base.OnGotMouseCapture(e);
      _hasMouseCapture = true;
      // Recorded so that a release without any size change skips snapping entirely.
      _prevSize = IsVertical ? _panel1Label.ActualWidth : _panel1Label.ActualHeight;
      // The open split is saved before the drag, so a drag that snaps to an edge can be restored.
      if (!IsCollapsed)
      {
        if (IsVertical)
        {
          _vOld = Position;
        }
        else
        {
          _hOld = Position;
        }
      }
    }

    protected override void OnLostMouseCapture(System.Windows.Input.MouseEventArgs e)
    {
      base.OnLostMouseCapture(e);
      _hasMouseCapture = false;

      // double.Epsilon is the smallest positive double, so any measurable change in the first
      // panel's extent counts as a move.
      if (Math.Abs(
        (IsVertical ? _panel1Label.ActualWidth : _panel1Label.ActualHeight) - _prevSize) >
          double.Epsilon)
      {
        OnSplitterMoved();
      }
    }

    #endregion
  }

  /// <summary>
  /// Trigger action for template buttons: it finds the splitter above the button in the visual tree
  /// and forwards Direction to the splitter's CollapseAction method, throwing if no splitter
  /// encloses the button.
  /// </summary>
  internal sealed class CollapseAction : TriggerAction<Button>
  {
    /// <summary>
    /// Only settable from outside, typically in XAML; the getter is private to the action.
    /// </summary>
    public Dock Direction { private get; set; }

    protected override void Invoke(object parameter)
    {
      var r = AssociatedObject.FindVisualUiParent<Geolog.AdditionalControls.ExtendedSplitter.ExtendedGridSplitter>();
      if (r == null)
      {
        throw new NullReferenceException("Сплиттер не найден");
      }

      r.CollapseAction(Direction);
    }
  }

  /// <summary>
  /// Same lookup as the collapse action, but it calls ToggleResizeDirection instead.
  /// </summary>
  internal sealed class ToggleAction : TriggerAction<Button>
  {
    protected override void Invoke(object parameter)
    {
      var r = AssociatedObject.FindVisualUiParent<Geolog.AdditionalControls.ExtendedSplitter.ExtendedGridSplitter>();
      if (r == null)
      {
        throw new NullReferenceException("Сплиттер не найден");
      }

      r.ToggleResizeDirection();
    }
  }
}
