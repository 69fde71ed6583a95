/*
 * Shows one board position as a templated WPF control whose look is chosen by named visual states
 * in a single group. Setting CurrentColorState stores the value and asks the VisualStateManager to
 * move to the state named after that enum member, with transitions. When the template is applied,
 * OnApplyTemplate moves to the stored state without transitions, so a colour set earlier is still
 * shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace ConnectFourControls
{
  /// <summary>
  /// The visual state names must match the enum member names, because the code passes the enum's
  /// ToString result to GoToState.
  /// </summary>
  [TemplatePart(Name = _EllipseName, Type = typeof(Ellipse))]
  [TemplateVisualState(Name = "InitialState", GroupName = _GroupName)]
  [TemplateVisualState(Name = "RedState", GroupName = _GroupName)]
  [TemplateVisualState(Name = "YellowState", GroupName = _GroupName)]
  [TemplateVisualState(Name = "RedWinningState", GroupName = _GroupName)]
  [TemplateVisualState(Name = "YellowWinningState", GroupName = _GroupName)]
  public class Slot : Control
  {
    private const string _GroupName = "ColorStatesGroup";
    private const string _EllipseName = "ellipse";

    public Slot()
    {
      // Points WPF at the default style keyed to Slot, which supplies the template holding the
      // ellipse and the states.
      this.DefaultStyleKey = typeof(Slot);
    } // constructor

    private ColorStateEnum _CurrentColorState;

    public ColorStateEnum CurrentColorState
    {
      get { return _CurrentColorState; }
      // The field is written before the state change so that OnApplyTemplate can later read it.
      set { _CurrentColorState = value;

      switch (value)
      {
        case ColorStateEnum.InitialState:
          // GoToState returns false if the template is not applied yet; OnApplyTemplate then goes
          // to the colour set before it.
          VisualStateManager.GoToState(this, ColorStateEnum.InitialState.ToString(), true);
          break;
        case ColorStateEnum.RedState:
          VisualStateManager.GoToState(this, ColorStateEnum.RedState.ToString(), true);
          break;
        case ColorStateEnum.YellowState:
          VisualStateManager.GoToState(this, ColorStateEnum.YellowState.ToString(), true);
          break;
        case ColorStateEnum.RedWinningState:
          VisualStateManager.GoToState(this, ColorStateEnum.RedWinningState.ToString(), true);
          break;
        case ColorStateEnum.YellowWinningState:
          VisualStateManager.GoToState(this, ColorStateEnum.YellowWinningState.ToString(), true);
          break;
      }
      }
    }

    private Ellipse _Ellipse;

    public override void OnApplyTemplate()
    {
      base.OnApplyTemplate();
      // The `as` cast leaves the field null if the template has no Ellipse named "ellipse".
      _Ellipse = GetTemplateChild(_EllipseName) as Ellipse;
      VisualStateManager.GoToState(this, _CurrentColorState.ToString(), false);

    }

    /// <summary>
    /// InitialState is the first member, so an unset field (value 0) means InitialState.
    /// </summary>
    public enum ColorStateEnum { InitialState, RedState, YellowState, RedWinningState, YellowWinningState };

  }
}
