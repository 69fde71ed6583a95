/*
 * Holds one slot's colour, lock flag and board coordinates for binding to a Slot control. Setting
 * ColorState or IsLocked raises PropertyChanged, and setting IsLocked also raises
 * SlotIsLockedEvent. SetToWinningState changes the colour to its winning form and then raises
 * WinningStateEvent. Row and Col raise no notification.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace ConnectFourControls.VM
{
  public class SlotVM : INotifyPropertyChanged
  {

    public SlotVM()
    {
      _ColorState = Slot.ColorStateEnum.InitialState;
      _IsLocked = false;
    }

    #region Private Fields

    private Slot.ColorStateEnum _ColorState;
    private bool _IsLocked;
    #endregion Private Fields

    #region Public Events

    public event EventHandler SlotIsLockedEvent;
    public event EventHandler WinningStateEvent;
    public event PropertyChangedEventHandler PropertyChanged;

    #endregion Public Events

    #region Private Methods

    private void NotifyProperty(String PropName)
    {
      // PropertyChanged is null when nothing has subscribed, so the check skips the call.
      if (null != PropertyChanged)
        PropertyChanged(this, new PropertyChangedEventArgs(PropName));
    }

    #endregion Private Methods

    #region Public Properties

    private uint _Row;
    /// <summary>
    /// The attribute only describes the range; the setter does not check it, so a value of 9 is
    /// still stored.
    /// </summary>
    [Range(0, 7, ErrorMessage = "Range is out of domain")]
    public uint Row
    {
      get { return _Row; }
      set { _Row = value; }
    }
    private uint _Col;
    [Range(0, 7, ErrorMessage = "Range is out of domain")]
    public uint Col
    {
      get { return _Col; }
      set { _Col = value; }
    }

    public bool IsLocked
    {
      get { return _IsLocked; }
      set
      {
        _IsLocked = value;
        // Inside this setter the method name is "set_IsLocked"; dropping the first four characters
        // gives "IsLocked".
        String PropertyName = System.Reflection.MethodBase.GetCurrentMethod().Name.Substring(4);
        NotifyProperty(PropertyName);
        // This is raised on every assignment, even when the value does not change, and only after
        // PropertyChanged.
        if (null != SlotIsLockedEvent)
          SlotIsLockedEvent(this, null);

      }
    }

    public void SetToWinningState()
    {
      // RedState becomes RedWinningState; any other state becomes YellowWinningState.
      if (ColorState == Slot.ColorStateEnum.RedState)
        this.ColorState = Slot.ColorStateEnum.RedWinningState;
      else
        this.ColorState = Slot.ColorStateEnum.YellowWinningState;

      // This is raised after ColorState has changed, so handlers already see the winning colour.
      if (null != WinningStateEvent)
        WinningStateEvent(this, null);
      
    }
    
    public Slot.ColorStateEnum ColorState
    {
      get { return _ColorState; }
      set { 
        _ColorState = value;
        String PropertyName = System.Reflection.MethodBase.GetCurrentMethod().Name.Substring(4);
        NotifyProperty(PropertyName);
      }
    }

    #endregion Public Properties

  }
}
